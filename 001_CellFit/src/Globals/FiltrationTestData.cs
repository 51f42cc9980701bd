using CellFit.Files;
using CellFit.Interfaces;

namespace CellFit.Globals
{
    /// <summary>
    /// One raw sample row; Step decides where the filtration phase ends.
    /// </summary>
    public class FiltrationTestData : FiltrationData
    {
        /// <summary>
        /// The current step of the FiltrationLab device. 
        /// If the file is a CFC file, there is no defined step, so the value will always be filtration, as nothing exist outside of the filtration.
        /// </summary>
        public string Step { get; set; }
        /// <summary>
        /// The current beaker on the FiltrationLab device. If the file is a CFC file, there will probably be an error when reading as the field do not exist.
        /// Mais par défaut, le CFC fait qu'il y a toujours 1 Bécher actif en même temps.
        /// </summary>
        public uint Beaker { get; set; }
    }

    /// <summary>
    /// Filtration modes of a test; ConstrantFlowrate is spelled as it stands.
    /// </summary>
    public enum FiltrationType
    {
        ConstantPressure,
        PressureStep,
        ConstrantFlowrate
    }

    /// <summary>
    /// Chooses whether results show mass or density-derived volume.
    /// </summary>
    public enum DisplayedUnit
    {
        Mass,
        Volume
    }
}

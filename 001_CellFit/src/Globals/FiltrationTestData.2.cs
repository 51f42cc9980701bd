using CellFit.Files;

namespace CellFit.Globals
{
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

using CellFit.Interfaces;
using CellFit.Managers;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace CellFit.Globals
{
    /// <summary>
    /// Shared header and samples for one test; Data holds only the filtration phase, washes are
    /// kept apart.
    /// </summary>
    public abstract class FiltrationTest
    {
        //Wash sera null si le fichier n'est pas un fichier de FiltrationLab
        /// <summary>
        /// List of information relative to the washing during the filtration. Will be Null if there was no washing or the file does not contain that information.
        /// </summary>
        [Browsable(false)]
        public List<Washing> Washes { get; set; }
        public string Operator { get; set; }
        public DateTime Date { get; set; }
        public string CellReference { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Stored in m², as used squared in the specific resistance formula.
        /// </summary>
        public double CellArea { get; set; }
        public string SampleReference { get; set; }
        public string InternalReference { get; set; }
        public string Filter { get; set; }
        public string Fluid { get; set; }
        public FiltrationType Type { get; set; }
        public DisplayedUnit Unit { get; set; }
        public string PreTreatment { get; set; }
        [Browsable(false)]
        public Filtrate Filtrate { get; set; }
        [Browsable(false)]
        public Cake Cake { get; set; }
        public double LoadedMass { get; set; }
        public double Pressure { get; set; }
        public double Temperature { get; set; }
        [Browsable(false)]
        public List<FiltrationCalculatedData> Data { get; set; }
    }
}

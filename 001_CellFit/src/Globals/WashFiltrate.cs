/*
 * Holds the result of one beaker within a wash, with its own mass and the running mass it was
 * derived from, plus free-form labelled parameters with units.
 */
namespace CellFit.Globals
{
    public class WashFiltrate
    {
        public uint Index { get; set; }
        public double Mass { get; set; }
        public double CumulatedMass { get; set; }
        public List<Parameter>? MoreParameters { get; set; }
    }

    public class Parameter
    {
        public string? Label {  get; set; }
        public string? Value { get; set; }
        public string? Unit { get;set; }
    }
}

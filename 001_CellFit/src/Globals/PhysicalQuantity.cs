/*
 * A number paired with a label and a unit text.
 */
namespace CellFit.Globals
{
    public class PhysicalQuantity
    {
        public PhysicalQuantity()
        {

        }

        /// <summary>
        /// Converter matches Unit by exact text, so its spelling decides the scaling.
        /// </summary>
        public PhysicalQuantity(double Val, string Name, string UnitName)
        {
            Value = Val;
            Text = Name;
            Unit = UnitName;
        }

        public double Value { get; set; }
        public string Text { get; set; }
        public string Unit { get; set; }
    }
}

/*
 * Holds a progress percentage together with a status message.
 */
namespace CellFit.Globals
{
    public class ProgressionIndicator
    {
        public double Percentage { get; set; }
        public string Message { get; set; }
    }
}

/*
 * One measured point, holding elapsed time and mass, which the other record types extend.
 */
namespace CellFit.Globals
{
    public class FiltrationData
    {

        //Properties
        public double Time { get; set; }
        public double Mass { get; set; }
    }
}

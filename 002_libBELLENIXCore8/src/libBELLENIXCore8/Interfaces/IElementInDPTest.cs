/*
 * Initial and final pressure, as PhysicalValue, of an element in a DP test.
 */
using libBELLENIXCore8.DTO;

namespace libBELLENIXCore8.Interfaces
{
    public interface IElementInDPTest
    {
        PhysicalValue InitialPressure{ get; set; }
        PhysicalValue FinalPressure { get; set; }
    }
}

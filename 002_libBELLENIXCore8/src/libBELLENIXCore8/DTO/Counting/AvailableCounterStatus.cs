/*
 * Two counter states; the default value 0 is Idle.
 */
namespace libBELLENIXCore8.DTO.Counting
{
    public enum AvailableCounterStatus { Idle, Running }
}

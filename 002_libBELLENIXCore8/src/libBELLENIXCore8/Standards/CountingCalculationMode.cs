/*
 * Chooses whether counts are computed cumulatively or differentially; Cumulative is 0.
 */
namespace libBELLENIXCore8.Standards
{
    public enum CountingCalculationMode
    {
        Cumulative,
        Differential
    }
}

/*
 * Selects which size ranges apply, those for microscopes or those for APC.
 */
namespace libBELLENIXCore8.Standards
{
    public enum SizeRangeFor
    {
        Microscopes,
        APC
    }
}

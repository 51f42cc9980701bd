namespace libBELLENIXCore8.Extensions
{
    public static class StringObfuscator
    {
        /// <summary>
        /// Bounds of printable ASCII, 33 to 126; Floor and Roof sit just outside them.
        /// </summary>
        const ushort Min = 33;
        const ushort Floor = Min - 1;
        const ushort Max = 126;
        const ushort Roof = Max + 1;
    }
}

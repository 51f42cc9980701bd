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

        /// <summary>
        /// Moves each char from Min to Max up by shift, wrapping past Max back to just above Floor;
        /// other chars stay.
        /// </summary>
        public static string Obfuscate(this string text, ushort shift)
        {
            return new string(text.Select(c => c >= Min && c <= Max ? (char)(Floor + 1 + (c - Min + shift) % (Roof - Min)) : c).ToArray());
        }

        /// <summary>
        /// Inverse of Obfuscate: moves each char from Min to Max down by shift, wrapping below Min
        /// back to just under Roof.
        /// </summary>
        public static string Deobfuscate(this string text, ushort shift)
        {
            return new string(text.Select(c => c >= Min && c <= Max ? (char)(Roof - 1 - (Max - c + shift) % (Roof - Min)) : c).ToArray());
        }
    }
}

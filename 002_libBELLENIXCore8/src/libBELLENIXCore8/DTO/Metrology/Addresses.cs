using System;
using System.Linq;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Provides methods for parsing and retrieving addresses.
    /// </summary>
    public abstract class Addresses
    {
        /// <summary>
        /// Parses the addresses from the specified string.
        /// </summary>
        /// <param name="addr">The string containing the addresses.</param>
        /// <returns>An array of parsed addresses.</returns>
        public static int[]? ParseAdresses(string? addr)
        {
            if (string.IsNullOrWhiteSpace(addr))
                return null;

            // "card[a;b;...]": "X[3; 12]" gives [3, 12]. Only the first bracket group is read and
            // text after ']' is ignored; a part that is not an integer, such as the empty one of
            // "X[]", throws FormatException.
            if (addr.Contains('['))
                return addr.Split('[')[1].Split(']')[0].Split(';').Select(x => int.Parse(x.Trim())).ToArray();

            // Example: "C1:3;5" gives [3, 5] and "C1:7" gives [7]. A missing colon throws
            // IndexOutOfRangeException.
            string[] a = addr.Split(':');
            // int.Parse throws on an empty or non-numeric part, such as a trailing ";".
            if (!a[1].Contains(';'))
                return new int[] { int.Parse(a[1]) };
            return a[1].Split(';').Select(x => int.Parse(x)).ToArray();
        }

        /// <summary>
        /// Gets the card from the specified address.
        /// </summary>
        /// <param name="addr">The address.</param>
        /// <returns>The card extracted from the address.</returns>
        public static string? GetCard(string? addr)
        {
            // Returns the trimmed text before the first '[' (" X [1]" gives "X"), else the text
            // before the first colon, or null for a null or blank input.
            if (string.IsNullOrWhiteSpace(addr))
                return null;
            if (addr.Contains('['))
                return addr.Split('[')[0].Trim();
            return addr.Split(':')[0];
        }

        /// <summary>
        /// Gets the address from the specified address string.
        /// </summary>
        /// <param name="addr">The address string.</param>
        /// <returns>The parsed address.</returns>
        public static int[]? GetAddress(string? addr)
        {
            // Null or blank gives null.
            return ParseAdresses(addr);
        }
    }
}

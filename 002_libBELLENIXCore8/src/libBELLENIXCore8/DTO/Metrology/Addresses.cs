using System;
using System.Linq;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Basic type for all the available addresses
    /// </summary>
    /// <remarks>
    /// Provides methods for parsing and retrieving addresses.
    /// </remarks>
    public abstract class Addresses
    {
        /// <summary>
        /// Parses the addresses from the specified string.
        /// Expects "card[a;b;...]": "X[3; 12]" gives {3, 12}. Only the first bracket group is read
        /// and text after ']' is ignored. A string without '[' is read as "card:a;b;...".
        /// </summary>
        /// <param name="addr">The string containing the addresses.</param>
        /// <returns>An array of parsed addresses.</returns>
        public static int[]? ParseAdresses(string? addr)
        {
            if (string.IsNullOrWhiteSpace(addr))
                return default;

            var splittedRawAddress = addr.Split('[');

            // No '[' means the colon notation below.
            if (splittedRawAddress.Length >= 2)
            {
                var address = splittedRawAddress[1];

                if (string.IsNullOrWhiteSpace(address))
                    return default;

                var rawSplittedAddress = address.Split(']')[0].Split(';');

                if (rawSplittedAddress != null && rawSplittedAddress.Length > 0)
                {
                    // Any non-integer part, including an empty one from "X[]" or "X[1;]", throws
                    // FormatException.
                    return rawSplittedAddress.Select(o => int.Parse(o.Trim())).ToArray();
                }
                return default;
            }

            // Example: "C1:3;5" gives [3, 5] and "C1:7" gives [7]. A missing colon throws
            // IndexOutOfRangeException.
            string[] cardAndAddresses = addr.Split(':');
            // int.Parse throws on an empty or non-numeric part, such as a trailing ";".
            if (!cardAndAddresses[1].Contains(';'))
                return new int[] { int.Parse(cardAndAddresses[1]) };
            return cardAndAddresses[1].Split(';').Select(x => int.Parse(x)).ToArray();
        }

        /// <summary>
        /// Gets the card from the specified address.
        /// Returns the trimmed text before the first '[', e.g. " X [1]" gives "X"; strings without
        /// a bracket give the text before the first colon.
        /// </summary>
        /// <param name="addr">The address.</param>
        /// <returns>The card extracted from the address.</returns>
        public static string? GetCard(string? addr)
        {
            if (string.IsNullOrWhiteSpace(addr))
                return default;

            var splittedRawAddress = addr.Split('[');

            if (splittedRawAddress.Length < 2)
                // Returns the text before the first colon.
                return addr.Split(':')[0];

            return splittedRawAddress[0]?.Trim();
        }

        /// <summary>
        /// Gets the address from the specified address string.
        /// Null-safe wrapper over ParseAdresses; null or blank input returns null.
        /// </summary>
        /// <param name="addr">The address string.</param>
        /// <returns>The parsed address.</returns>
        public static int[]? GetAddress(string? addr)
        {
            var address = ParseAdresses(addr);

            if (address == default)
                return default;

            return address;
        }
    }
}

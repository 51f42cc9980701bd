using libBELLENIXCore8.Exceptions;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Basic type for all the available addresses
    /// </summary>
    public class Addresses
    {
        /// <summary>
        /// Expects "card[a;b;...]": "X[3; 12]" gives {3, 12}. Only the first bracket group is read
        /// and text after ']' is ignored.
        /// </summary>
        protected static int[] ParseAdresses(string rawAddress)
        {
            if (string.IsNullOrWhiteSpace(rawAddress))
                return default;

            var splittedRawAddress = rawAddress.Split('[');

            // No '[' means there is no address part, so null is returned.
            if (splittedRawAddress.Length < 2)
                return default;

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

        /// <summary>
        /// Returns the trimmed text before the first '[', e.g. " X [1]" gives "X"; strings without
        /// a bracket give null even if non-empty.
        /// </summary>
        protected static string? GetCard(string? rawAddress)
        {
            if (string.IsNullOrWhiteSpace(rawAddress))
                return default;

            var splittedRawAddress = rawAddress.Split('[');

            if (splittedRawAddress.Length < 2)
                return default;

            return splittedRawAddress[0]?.Trim();
        }

        /// <summary>
        /// Null-safe wrapper over ParseAdresses; null or blank input returns null.
        /// </summary>
        protected static int[]? GetAddress(string? rawAddress)
        {
            var address = ParseAdresses(rawAddress);

            if (address == default)
                return default;

            return address;
        }
    }
}

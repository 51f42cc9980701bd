/*
 * Holds process-wide parsing and serialization settings, all set once in the static constructor:
 * invariant culture, accepted number styles and Newtonsoft serializer settings.
 */
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using libBELLENIXCore8.DTO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace libBELLENIXCore8
{
    public static class MyApp
    {
        public static CultureInfo CI;
        public static NumberStyles NS;

        internal static JsonSerializerSettings NewtonSoftJsonSerializerSettings;

        static MyApp()
        {
            CI = CultureInfo.InvariantCulture;
            NS = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowExponent;

            // TypeNameHandling.Objects writes each object's type name into the JSON, and the
            // converter writes enums as their names rather than numbers.
            NewtonSoftJsonSerializerSettings = new () {TypeNameHandling = TypeNameHandling.Objects, Converters = [new StringEnumConverter()]};
        }
    }
}

/*
 * Address strings for a sensor's raw value, calibrated value, set point and coefficients. The
 * helpers turn each string into a card and a numeric address through the base GetCard and
 * GetAddress.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available read property for sensor addresses
    /// </summary>
    public class SensorAddresses : Addresses
    {
        [JsonProperty("coefficients")]
        public List<string>? Coefficients { get; set; }

        [JsonProperty("raw_value")]
        public string? RawValue { get; set; }

        [JsonProperty("calibrated_value")]
        public string? CalibratedValue { get; set; }

        [JsonProperty("set_point")]
        public string? SetPoint { get; set; }

        public string? GetCalibratedValueCard() => GetCard(CalibratedValue);

        public int[]? GetCalibratedValueAddress() => GetAddress(CalibratedValue);

        /// <summary>
        /// Runs the card and address lookups separately and pairs the results. Either part can be
        /// null.
        /// </summary>
        public (string?, int[]?) GetCalibratedValueInformations() => new(GetCalibratedValueCard(), GetCalibratedValueAddress());

        public string? GetRawValueCard() => GetCard(RawValue);

        public int[]? GetRawValueAddress() => GetAddress(RawValue);

        public (string?, int[]?) GetRawValueInformations() => new(GetRawValueCard(), GetRawValueAddress());

        /// <summary>
        /// Returns null when Coefficients is null. Otherwise it is a deferred query in list order,
        /// so it reflects later changes to the list.
        /// </summary>
        public IEnumerable<string?>? GetCoefficientsCard() => Coefficients?.Select(GetCard);

        /// <summary>
        /// Uses ParseAdresses rather than GetAddress. The result is materialized with ToList, so it
        /// is a snapshot with one array per coefficient.
        /// </summary>
        public List<int[]>? GetCoefficientsAddresses() => Coefficients?.Select(ParseAdresses).ToList();

        /// <summary>
        /// Uses GetAddress, so a null or blank coefficient yields a null array despite the non-null
        /// tuple type.
        /// </summary>
        public IEnumerable<(string?, int[])>? GetCoefficientsInformations() => Coefficients?.Select(x => (GetCard(x), GetAddress(x))!);
    }
}

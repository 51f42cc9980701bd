/*
 * Contract for JSON-mapped calibration records: operator, date, method, validity end, reference
 * instrument, a list of coefficients, a scale and the measured calibration points.
 */
using Newtonsoft.Json;
using libBELLENIXCore8.DTO.Metrology;
using System;
using System.Collections.Generic;

namespace libBELLENIXCore8.Interfaces
{
    public interface ICalibrationInformations
    {
        /// <summary>
        /// Shared through the interface itself and read as
        /// ICalibrationInformations.DEFAULT_EXTENSION_FILE, not through an implementing instance.
        /// </summary>
        public static string DEFAULT_EXTENSION_FILE = ".cij";

        [JsonProperty("operator")]
        public string Operator { get; set; }

        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("method")] 
        public string Method { get; set; }

        [JsonProperty("valid_until")] 
        public DateTime ValidUntil { get; set; }

        [JsonProperty("standard_instrument")] 
        public string StandardInstrument { get; set; }

        [JsonProperty("coefficients")] 
        public IList<double> Coefficients { get; set; }

        [JsonProperty("scale")]
        public Scale Scale { get; set; }

        [JsonProperty("calibration_points")]
        public IList<CalibrationPoint> CalibrationPoints { get; set; }
    }
}

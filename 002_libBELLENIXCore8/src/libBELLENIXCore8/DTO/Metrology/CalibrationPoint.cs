/*
 * One calibration pair linking a raw reading to its real value, serialized as raw_value and
 * real_value.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    public class CalibrationPoint
    {
        [JsonProperty("raw_value")]
        public double RawValue { get; set; }

        [JsonProperty("real_value")]
        public double RealValue { get; set; }

        public CalibrationPoint(double rawValue, double realValue)
        {
            RawValue = rawValue;
            RealValue = realValue;
        }
    }
}

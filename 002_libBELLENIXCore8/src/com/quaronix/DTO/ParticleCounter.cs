/*
 * Describes a particle counter with its model and address, and its sensors with their model and
 * calibration data. Sensors is ignored by both serializers, so it is left out of the JSON and
 * starts as an empty list.
 */
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO;
using System.Text.Json.Serialization;
using libBELLENIXCore8.Interfaces;

namespace com.quaronix.DTO;

public class ParticleCounter : Item
{
    [Newtonsoft.Json.JsonProperty("model")]
    [JsonPropertyName("model")]
    public EAvailableCounterModel Model { get; set; }

    [Newtonsoft.Json.JsonProperty("uri")]
    [JsonPropertyName("uri")]
    public required string Uri { get; set; }

    [JsonIgnore]
    [Newtonsoft.Json.JsonIgnore]
    public IList<ParticleCounterSensor> Sensors { get; set; } = new List<ParticleCounterSensor>();
}

public class ParticleCounterSensor : Item
{
    [Newtonsoft.Json.JsonProperty("model")]
    [JsonPropertyName("model")]
    public EAvailableSensorModels Model { get; set; }

    [Newtonsoft.Json.JsonProperty("calibration_informations")]
    [JsonPropertyName("calibration_informations")]
    [Obsolete("TODO Bastien should be in another DTO coming from calibration")]
    public ICalibrationInformations? CalibrationInformations { get; set; }

    [Newtonsoft.Json.JsonProperty("available_calibrated_channels")]
    [JsonPropertyName("available_calibrated_channels")]
    [Obsolete("TODO Bastien should be in another DTO coming from calibration")]
    public IList<CountChannel> AvailableCalibratedChannels { get; set; } = new List<CountChannel>();
}

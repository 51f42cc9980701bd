/*
 * A named group that refers to its counters by their UUID strings.
 */
using System.Text.Json.Serialization;

namespace com.quaronix.DTO;

public class ParticleCountersGroup : Item
{
    [Newtonsoft.Json.JsonProperty("counters_uuids")]
    [JsonPropertyName("counters_uuids")]
    public IList<string> CountersUUIDs { get; set; }
}

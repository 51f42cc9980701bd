/*
 * Parameters for starting a counting run, mapped to snake_case JSON names for both serializers.
 * The _s suffix marks values given in seconds.
 */
using System.Text.Json.Serialization;

namespace com.quaronix.DTO;

public class StartCounting
{
    /// <summary>
    /// Counts is set to this value when no count is given.
    /// </summary>
    public const int EndlessLoop = -1;

    [Newtonsoft.Json.JsonProperty("uuid")]
    [JsonPropertyName("uuid")]
    public string UUID { get; set; }

    [Newtonsoft.Json.JsonProperty("simulated")]
    [JsonPropertyName("simulated")]
    public bool Simulated { get; set; }

    [Newtonsoft.Json.JsonProperty("counting_time_s")]
    [JsonPropertyName("counting_time_s")]
    public double CoutingTime_s { get; set; }

    [Newtonsoft.Json.JsonProperty("counts")]
    [JsonPropertyName("counts")]
    public int Counts { get; set; } = EndlessLoop;

    [Newtonsoft.Json.JsonProperty("delay_between_counts_starts")]
    [JsonPropertyName("delay_between_counts_starts")]
    public double DelayBetweenCountsStarts_s { get; set; }

    [Newtonsoft.Json.JsonProperty("wait_for_sync_to_start")]
    [JsonPropertyName("wait_for_sync_to_start")]
    public bool WaitForSyncToStart { get; set; }
}

/*
 * Read and write address strings of a control. The helpers split each string into a card and an
 * address through the base Addresses.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Available addresses for control
    /// </summary>
    public class ControlAddresses : Addresses
    {
        [JsonProperty("read")]
        public string? Read { get; set; }

        [JsonProperty("write")]
        public string? Write { get; set; }

        /// <summary>
        /// Setting rw writes both Read and Write. Reading rw returns Read only.
        /// </summary>
        [JsonProperty("rw")]
        public string? RW { get => Read; set { Read = value; Write = value; } }

        public string? GetReadCard() => GetCard(Read);

        public int[]? GetReadAddress() => GetAddress(Read);

        public string? GetWriteCard() => GetCard(Write);

        public int[]? GetWriteAddress() => GetAddress(Write);
    }
}

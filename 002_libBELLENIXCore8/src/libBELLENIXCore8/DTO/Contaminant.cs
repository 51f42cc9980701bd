/*
 * A batch product that adds a JSON-mapped concentration and a type string, the type defaulting to
 * empty.
 */
using Newtonsoft.Json;
using libBELLENIXCore8.Interfaces;
using System;

namespace libBELLENIXCore8.DTO
{
    public class Contaminant : BatchProduct
    {
        [JsonProperty("concentration")] public PhysicalValue Concentration { get; set; }

        [JsonProperty("type")] public string Type { get; set; } = string.Empty;

    }
}

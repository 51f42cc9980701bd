/*
 * JSON shapes for a cabinet log binding. Each drawer entry has a uuid and role names, and the
 * cabinet has its own role list.
 */
using libBELLENIXCore8.DTO.Counting;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Files
{
    public class CabinetLogFileOutputBinding
    {
        [JsonProperty("drawers")]
        public IEnumerable<DrawerOutputBinding>? DrawersBinding { get; set; }

        /// <summary>
        /// Serialized under "roles", the same key the drawer entries use.
        /// </summary>
        [JsonProperty("roles")]
        public IEnumerable<string>? Binding { get; set; }
    }

    public class DrawerOutputBinding
    {
        [JsonProperty("uuid")]
        public string? UUID { get; set; }

        [JsonProperty("roles")]
        public IEnumerable<string>? Roles { get; set; }
    }
}

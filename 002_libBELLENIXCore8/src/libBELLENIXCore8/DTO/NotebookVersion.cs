using libBELLENIXCore8.Common;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO
{
    public class NotebookVersion
    {
        /// <summary>
        /// Gets or sets the type of the notebook.
        /// </summary>
        [JsonProperty("type")]
        public AvailableNotebookTypes Type { get; set; }
        /// <summary>
        /// Gets or sets the version of the notebook.
        /// </summary>
        [JsonProperty("version")]
        public Version Version { get; set; }
        /// <summary>
        /// Gets or sets the base version of the notebook.
        /// </summary>
        [JsonProperty("base_version")]
        public Version BaseVersion { get; set; } = new Version(1,0,0,0);
    }
}

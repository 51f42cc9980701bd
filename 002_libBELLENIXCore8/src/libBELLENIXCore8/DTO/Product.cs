using libBELLENIXCore8.Common;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a product with a  UUID reference, a PLC UUID reference and a name.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Gets or sets the UUID reference of the product.
        /// </summary>
        [JsonProperty("uuid")]
        public string? UUID { get; set; }

        /// <summary>
        /// Gets or sets the name of the product.
        /// </summary>
        [JsonProperty("name")]
        public string? Name { get; set; }

        /// <summary>
        /// Gets or sets the PLC UUID reference of the product.
        /// </summary>
        [JsonProperty("PLC_uuid")]
        public string? PLCUUID { get; set; }
    }

    /// <summary>
    /// Represents a product with a batch number.
    /// </summary>
    /// <remarks>
    /// This class extends the base <see cref="Product"/> class and adds the <see cref="Batch"/> property for specifying the batch number.
    /// </remarks>
    public class BatchProduct : Product
    {
        /// <summary>
        /// Gets or sets the batch number of the product.
        /// </summary>
        /// <value>
        /// The batch number of the product.
        /// </value>
        [JsonProperty("batch")]
        public string? Batch { get; set; }
    }
}

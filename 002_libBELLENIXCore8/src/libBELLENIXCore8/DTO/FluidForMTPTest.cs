using libBELLENIXCore8.Common;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// A fluid that can carry a second Fluid as its antistatic additive.
    /// </summary>
    public class FluidForMTPTest : Fluid
    {
        /// <summary>
        /// Like the base constructor, this seeds DisplayNames with the name under the unset
        /// language code.
        /// </summary>
        public FluidForMTPTest(string UUID, string Tag, string Name) : base(UUID, Tag, Name) { }

        /// <summary>
        /// Indicates whether the fluid has an antistatic property.
        /// </summary>
        public bool HasAntistatic => Antistatic != null;       

        /// <summary>
        /// Gets or sets the antistatic fluid associated with the main fluid.
        /// </summary>
        [JsonProperty("antistatic")]
        public Fluid Antistatic { get; set; }
    }
}

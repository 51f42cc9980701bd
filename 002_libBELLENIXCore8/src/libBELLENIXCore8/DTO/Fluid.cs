using libBELLENIXCore8.Common;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a fluid with various properties.
    /// </summary>
    public class Fluid : BatchProduct
    {
        /// <summary>
        /// Gets or sets the unique tag for the fluid.
        /// </summary>
        [JsonProperty("tag")]
        public string Tag { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the display names associated with different language IDs.
        /// </summary>
        [JsonProperty("display_names")]
        public Dictionary<AvailableLanguageCodes, string> DisplayNames { get; set; } = new Dictionary<AvailableLanguageCodes, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="Fluid"/> class by copying another fluid.
        /// </summary>
        /// <param name="fluid">The fluid to copy.</param>
        public Fluid(Fluid fluid)
        {
            // A null source leaves every property at its default and DisplayNames as a new empty
            // dictionary, so no exception is thrown.
            if (fluid == null)
            {
                return;
            }
            // Each value is copied by reference, so PhysicalValue objects are shared with the
            // source fluid.
            UUID = fluid.UUID;
            Tag = fluid.Tag;
            Name = fluid.Name;
            Batch = fluid.Batch;
            Type = fluid.Type;
            Density = fluid.Density;
            Viscosity = fluid.Viscosity;
            Conductivity = fluid.Conductivity;
            Temperature = fluid.Temperature;
            // The dictionary is copied, so adding a display name to the copy leaves the source as it
            // is.
            DisplayNames = new Dictionary<AvailableLanguageCodes, string>(fluid.DisplayNames);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Fluid"/> class with the specified UUID, tag, and name.
        /// </summary>
        /// <param name="UUID">The UUID reference.</param>
        /// <param name="Tag">The tag of the fluid.</param>
        /// <param name="Name">The name of the fluid.</param>
        public Fluid(string UUID, string Tag, string Name)
        {
            this.UUID = UUID;
            this.Tag = Tag;
            this.Name = Name;
            // The name is stored under the unset language code so a display name exists before any
            // translation is added.
            DisplayNames.Add(AvailableLanguageCodes.unset, Name);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Fluid"/> class with the specified name and tag.
        /// </summary>
        /// <param name="Name">The name of the fluid.</param>
        /// <param name="Tag">The tag of the fluid.</param>
        public Fluid(string Name, string Tag)
        {
            this.Name = Name;
            this.Tag = Tag;
            // Same fallback entry as the other constructor; calling Add on a key that already
            // exists would throw.
            DisplayNames.Add(AvailableLanguageCodes.unset, Name);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Fluid"/> class.
        /// </summary>
        public Fluid() : base() { }

        /// <summary>
        /// Gets or sets the type of the fluid.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the density of the fluid.
        /// </summary>
        [JsonProperty("density")]
        public PhysicalValue Density { get; set; }

        /// <summary>
        /// Gets or sets the viscosity of the fluid.
        /// </summary>
        [JsonProperty("viscosity")]
        public PhysicalValue Viscosity { get; set; }

        /// <summary>
        /// Gets or sets the conductivity of the fluid.
        /// </summary>
        [JsonProperty("conductivity")]
        public PhysicalValue Conductivity { get; set; }

        /// <summary>
        /// Gets or sets the temperature of the fluid.
        /// </summary>
        public PhysicalValue Temperature { get; set; }

        /// <summary>
        /// Adds the batch after a space only when it has visible text, so "Oil" with batch "B12"
        /// gives "Oil B12" and a blank batch gives "Oil".
        /// </summary>
        public override string ToString()
        {
            string name = Name;
            if (!string.IsNullOrWhiteSpace(this.Batch))
            {
                name += $" {this.Batch}";
            }
            return name;
        }
    }
}

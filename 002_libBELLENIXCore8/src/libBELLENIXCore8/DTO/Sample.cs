using libBELLENIXCore8.Common;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// Represents a sample which can be a contaminant, housing, flowing fluid, etc...
    /// </summary>
    public class Sample : INotifyPropertyChanged
    {        
        /// <summary>
        /// Gets or sets the unique identifier reference (UUID).
        /// </summary>
        [JsonProperty("uuid")]
        public string UUID { get; set; } = string.Empty;
        /// <summary>
        /// Gets or sets a private field for the name property.
        /// </summary>
        string? _name;
        /// <summary>
        /// Gets or sets a private field for the internal reference property.
        /// </summary>
        string? _internalReference;
        /// <summary>
        /// Gets or sets a collection of other references associated with the sample.
        /// </summary>
        [JsonProperty("other_references")]
        public Dictionary<string, string> OtherReferences { get; set; } = new Dictionary<string, string>();       

        /// <summary>
        /// Initializes a new instance of the <see cref="Sample"/> class with the specified name, internal reference, and references.
        /// </summary>
        /// <param name="Name">The name of the sample.</param>
        /// <param name="InternalReference">The internal reference of the sample.</param>
        /// <param name="References">The collection of references associated with the sample.</param>
        public Sample(string Name, string InternalReference, Dictionary<string, string> References)
        {
            // The three parameter assignments go through the property setters, so handlers could
            // see events. None are attached yet during construction.
            this.Name = Name;
            this.InternalReference = InternalReference;
            // The caller's dictionary is kept by reference, and a null argument replaces the empty
            // default.
            this.OtherReferences = References;
        }

        /// <summary>
        /// Gets or sets the name of the sample.
        /// </summary>
        [JsonProperty("name")]
        public string Name
        {
            // Can return null despite the non-nullable type, when nothing was assigned or null was
            // passed in.
            get => _name;
            set
            {
                // Assigning the same string again raises no event.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Gets or sets the internal reference of the sample.
        /// </summary>
        [JsonProperty("internal_reference")]
        public string InternalReference
        {
            get => _internalReference;
            set
            {
                // Same guard as Name: unchanged values do not notify.
                if (_internalReference != value)
                {
                    _internalReference = value;
                    OnPropertyChanged(nameof(InternalReference));
                }
            }
        }
        /// <summary>
        /// Event that is raised when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event for the specified property.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copies the handler before invoking it, so an unsubscribe between the check and the
            // call cannot throw.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }    
}

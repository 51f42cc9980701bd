/*
 * Base record holding an identifier, a name and a display name. UIName, which ToString also
 * returns, takes the first of display name, name and UUID that is not null. CopyFromItem
 * overwrites all three fields from another item.
 */
using System.Text.Json.Serialization;

namespace com.quaronix.DTO;

public class Item
{
    [Newtonsoft.Json.JsonIgnore]
    [JsonIgnore]
    public string UIName => DisplayName ?? Name ?? UUID;

    [Newtonsoft.Json.JsonProperty("uuid")]
    [JsonPropertyName("uuid")]
    public string UUID { get; set; }

    [Newtonsoft.Json.JsonProperty("name")]
    [JsonPropertyName("name")]
    public string Name { get; set; }

    [Newtonsoft.Json.JsonProperty("display_name")]
    [JsonPropertyName("display_name")]
    public string DisplayName { get; set; }

    public void CopyFromItem(Item source)
    {
        UUID = source.UUID;
        Name = source.Name;
        DisplayName = source.DisplayName;
    }

    public override string ToString()
    {
        return UIName;
    }
}

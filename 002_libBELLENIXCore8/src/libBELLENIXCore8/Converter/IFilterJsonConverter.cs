/*
 * Newtonsoft converter for IFilter values. Writing defers to the given serializer, while reading
 * inspects the raw JSON object and picks the concrete filter class from the keys that are present.
 */
using libBELLENIXCore8.DTO;
using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;

namespace libBELLENIXCore8.Converter
{
    /// <summary>
    /// Convertor de IFilter -> Será padronizar a leitura caso mudemos algo nos filtros que possamos ler arquivos antigos
    /// </summary>
    [Obsolete("JsonSerializer should use the TypeNameHandling setting to deserialize the object correctly")]
    public class IFilterJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(IFilter).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            => serializer.Serialize(writer, value); // Default serializer


        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken jO = JToken.Load(reader);

            // A JSON null becomes a null filter before any key lookup.
            if (jO.Type == JTokenType.Null)
                return null;

            JsonSerializer jss = JsonSerializer.CreateDefault();

            // Either of these keys selects FilterSYMENEX. Any other object, even one with neither
            // key, is read as Filter. Both cases use a fresh default serializer instead of the
            // caller's.
            if (jO["backflow_pressure"] != null || jO["air_permeability"] != null)
                return jO.ToObject<FilterSYMENEX>(jss);

            return jO.ToObject<Filter>(jss);
        }
    }
}

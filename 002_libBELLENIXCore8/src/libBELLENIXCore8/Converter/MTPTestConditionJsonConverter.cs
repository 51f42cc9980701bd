using libBELLENIXCore8.DTO;
using libBELLENIXCore8.Interfaces;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;

namespace libBELLENIXCore8.Converter
{
    /// <summary>
    /// Convertor de IMinimalMTPTestConditions -> Será padronizar a leitura caso mudemos algo nas condições de teste que possamos ler arquivos antigos
    /// </summary>
    [Obsolete("JsonSerializer should use the TypeNameHandling setting to deserialize the object correctly")]
    public class MTPTestConditionJsonConverter : JsonConverter
    {
        /// <summary>
        /// Covers every type assignable to the interface, including the concrete results below.
        /// </summary>
        public override bool CanConvert(Type objectType) => typeof(IMinimalMTPTestConditions).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            => serializer.Serialize(writer, value); // Default serializer


        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken jO = JToken.Load(reader);

            // A JSON null maps to a null condition.
            if (jO.Type == JTokenType.Null)
                return null;

            // A fresh default serializer keeps this converter out of the nested read and so avoids
            // recursion.
            JsonSerializer jss = JsonSerializer.CreateDefault();

            // Caso seja Ciclico
            if (jO["low_flow_rate"] != null)
                return jO.ToObject<MinimalCyclicTestCondition>(jss);

            // Anything without low_flow_rate is read as a non-cyclic condition.
            return jO.ToObject<MinimalTestConditions>(jss);
        }
    }
}

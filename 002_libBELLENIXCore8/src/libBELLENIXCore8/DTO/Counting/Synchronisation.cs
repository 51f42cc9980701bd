/*
 * Only Available has an explicit JSON name. The object-typed WaitingFor and WritingTo keep their
 * property names and accept any JSON shape.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Counting
{
    public class Synchronisation
    {
        [JsonProperty("available")]
        public bool Available { get; set; }

        public object WaitingFor { get; set; }
        public object WritingTo { get; set; }
    }
}

/*
 * JSON-mapped restrictions limiting use to cyclic tests only, or to one named fluid only.
 */
using Newtonsoft.Json;
using libBELLENIXCore8.Interfaces;

namespace libBELLENIXCore8.DTO
{
    public class ConditionalUseCases
    {
        [JsonProperty("only_for_cyclic_test")]
        public bool OnlyForCyclicTest { get; set; }

        [JsonProperty("only_for_this_fluid")]
        public string OnlyForThisFluid { get; set; }
    }
}

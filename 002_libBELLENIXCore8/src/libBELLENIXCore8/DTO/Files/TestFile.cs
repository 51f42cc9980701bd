/*
 * Test file metadata built on FileInformations, plus the parameter classes whose output section
 * lists role names.
 */
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Files
{
    public class TestFile : FileInformations
    {
        public Fluid Fluid { get; set; }

        [JsonProperty("uuid")]
        public string UUID { get; set; } = string.Empty;

        [JsonProperty("operator")]
        public string Operator { get; set; } = string.Empty;

        [JsonProperty("test_name")]
        public string TestName { get; set; } = string.Empty;


        [JsonProperty("date")]
        public DateTime Date { get; set; } = DateTime.Now;

        public TestFile(string filePath, string fileName, string fileExtension) : base(filePath, fileName, fileExtension)
        {
            // UUID is the local creation time formatted to the second as 14 digits, so two files
            // created within the same second get equal UUIDs. Date is taken earlier by its own
            // initializer and can differ slightly.
            UUID = DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }

    public class TestFileParameters
    {
        [JsonProperty("output")]
        public TestFileParametersOutput Output { get; set; }

        public TestFileParameters() { }
    }

    public class TestFileParametersOutput
    {
        [JsonProperty("roles")]
        public IEnumerable<string> Roles { get; set; }

        public TestFileParametersOutput() { }
    }
}

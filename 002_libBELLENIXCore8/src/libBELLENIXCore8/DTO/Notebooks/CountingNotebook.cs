using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Counting;
using libBELLENIXCore8.DTO.Tests;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Notebooks
{
    /// <summary>
    /// Represents a counting notebook which extends the base <see cref="Notebook{TestInformations}"/>. Adds the <see cref="Cabinet"/> property for speciying the cabinet of the test.
    /// </summary>
    public class CountingNotebook<TestInformations>: Notebook<TestInformations> where TestInformations: ITestInformations
    {
        /// <summary>
        /// Gets or sets the cabinet.
        /// </summary>
        [JsonProperty("cabinet")]
        public CountingCabinet Cabinet { get; set; }
        
        /// <summary>
        /// Leaves Cabinet null, as in the base notebook.
        /// </summary>
        public CountingNotebook(): base() { }
        /// <summary>
        /// Copies only the version and test information; Cabinet and the file path are not copied.
        /// </summary>
        public CountingNotebook(Notebook<TestInformations> notebook) : base(notebook) { }
    }
}

using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Tests;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// The saved-test envelope: version data and test information, generic over the test
    /// information type.
    /// </summary>
    public class Notebook<TestInformations> where TestInformations: ITestInformations
    {
        /// <summary>
        /// Gets or sets the path to the user test file.
        /// </summary>
        [JsonProperty("user_test_file_path")]
        public string UserMtpzFilePath { get; set; }
        /// <summary>
        /// Gets or sets the version informations.
        /// </summary>
        [JsonProperty("version_informations")]
        public NotebookVersion Version { get; set; }
        /// <summary>
        /// Gets or sets the test informations.
        /// </summary>
        [JsonProperty("test_information")]
        public TestInformations TestInformation { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="Notebook{TestInformations}"/> class.
        /// </summary>
        public Notebook() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Notebook{TestInformations}"/> class with the specified notebook.
        /// </summary>
        /// <param name="notebook">The notebook to initialize the instance with.</param>
        public Notebook(Notebook<TestInformations> notebook)
        {
            // UserMtpzFilePath is not copied, so the new notebook starts with that path unset.
            Version = notebook.Version;
            TestInformation = notebook.TestInformation;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Notebook{TestInformations}"/> class with the specified base and test information.
        /// </summary>
        /// <param name="base">The base version information.</param>
        /// <param name="testInformation">The test information.</param>
        public Notebook(NotebookVersion @base, TestInformations testInformation)
        {
            // Both references are stored as given and nothing is copied.
            Version = @base;
            TestInformation = testInformation;
        }
    }    
}

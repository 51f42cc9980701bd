using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Files
{
    /// <summary>
    /// Informations about the file to write / read
    /// </summary>
    public class FileInformations
    {
        /// <summary>
        /// Name of the file without path or extension
        /// </summary>
        [JsonProperty("file_name")]
        public string FileName { get; set; } = string.Empty;

        /// <summary>
        /// Path to file
        /// </summary>
        [JsonProperty("file_path")]
        public string FilePath { get; set; } = string.Empty;

        /// <summary>
        /// Extension of the file (<u><b>without the dot</b></u>)
        /// </summary>
        [JsonProperty("file_extension")]
        public string FileExtension { get; set; } = string.Empty;

        /// <summary>
        /// Ignores FileExtension, e.g. path "data", name "run1" gives
        /// "data/run1.preAcquisition.ntbk".
        /// </summary>
        public string PreAcquisitionNtbkFilePath => Path.Combine(FilePath, FileName) + ".preAcquisition.ntbk";

        /// <summary>
        /// The dot is added here, so FileExtension must not include it; "csv" gives
        /// "data/run1.csv", while an empty extension leaves a trailing dot.
        /// </summary>
        public string CompleteFilePath => Path.Combine(FilePath, FileName) + "." + FileExtension;

        /// <summary>
        /// Same rule as CompleteFilePath, without the directory.
        /// </summary>
        public string CompleteFileName => FileName + "." + FileExtension;

        public FileInformations(string filePath, string fileName, string fileExtension)
        {
            FilePath = filePath;
            FileName = fileName;
            FileExtension = fileExtension;
        }
    }
}

namespace libBELLENIXCore8.DTO
{
    /// <summary>
    /// The extension is stored without a leading dot.
    /// </summary>
    public static class NOTEBOOK_CONSTANTS
    {
        /// <summary>
        /// file extension used to save notebooks.
        /// </summary>
        public static string FileExtension = "ntbk";
    }
}

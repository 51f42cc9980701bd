namespace libBELLENIXCore8.Common
{
    /// <summary>
    /// Code ISO 639-1 pour chaque langue.
    /// </summary>
    public enum AvailableLanguageCodes
    {
        /// <summary>
        /// unset has no ISO 639-1 code and stands first, so a default-initialized value is unset
        /// rather than a real language.
        /// </summary>
        unset,
        /// <summary>
        /// English
        /// </summary>
        en,
        /// <summary>
        /// French
        /// </summary>
        fr,
        /// <summary>
        /// German
        /// </summary>
        de,
        /// <summary>
        /// Spanish
        /// </summary>
        es,
        /// <summary>
        /// Italian
        /// </summary>
        it,
        /// <summary>
        /// Portuguese
        /// </summary>
        pt,
        /// <summary>
        /// Russian
        /// </summary>
        ru,
        /// <summary>
        /// Chinese Simplified
        /// </summary>
        zh,
        /// <summary>
        /// Japanese
        /// </summary>
        ja,
        /// <summary>
        /// Korean
        /// </summary>
        ko
    }
}

namespace libBELLENIXCore8.Common
{
    /// <summary>
    /// Types de carnets d'expérience.
    /// </summary>
    public enum AvailableNotebookTypes
    {
        /// <summary>
        /// unset is first so a default value means no notebook type chosen.
        /// </summary>
        unset,
        mtp,
    }
}

namespace libBELLENIXCore8.DTO.Metrology
{
    /// <summary>
    /// Different type of control for a ValveCfg
    /// Open, Close or set to a specific percentage
    /// </summary>
    public enum AvailableValveControl
    {
        /// <summary>
        /// Position is zero, so an unset control means set-to-percentage, not open or close.
        /// </summary>
        Position = 0,
        Open,
        Close
    }
}

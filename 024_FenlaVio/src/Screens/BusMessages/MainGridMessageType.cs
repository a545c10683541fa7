namespace FenlaVio.Screens.BusMessages
{
    /// <summary>
    /// Define actions of computers grid
    /// </summary>
    public enum MainGridMessageType
    {
        /// <summary>
        /// Loaded is 0, so a default-initialized value reads as Loaded.
        /// </summary>
        Loaded,
        Reloaded,
        Unloaded,
        Frozen
    }
}

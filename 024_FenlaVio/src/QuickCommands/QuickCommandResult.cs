namespace FenlaVio.QuickCommands
{
    /// <summary>
    /// How a quick command's result message is shown: as information, a warning or an error.
    /// </summary>
    public enum QuickCommandResult
    {
        Info,
        Warning,
        Error
    }
}

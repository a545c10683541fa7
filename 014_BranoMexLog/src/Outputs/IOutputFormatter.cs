// ReSharper disable once CheckNamespace
namespace BranoMex.Log.Outputs
{
    /// <summary>
    /// Turns one entry into text, which may span several lines.
    /// </summary>
    public interface IOutputFormatter
    {
        string Format(LogEntry logEntry);
    }
}

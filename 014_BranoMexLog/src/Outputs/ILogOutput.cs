// ReSharper disable once CheckNamespace
namespace BranoMex.Log.Outputs
{
    /// <summary>
    /// An exception thrown from Write counts as that output failing in LogOutputDispatcher.
    /// </summary>
    public interface ILogOutput
    {
        void Write(LogEntry logEntry);
    }
}

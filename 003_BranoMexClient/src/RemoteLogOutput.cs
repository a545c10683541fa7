/*
 * Log output that forwards each entry to the server by casting the executor's service proxy to
 * ILogService and calling Log.
 */
using BranoMex.Log;
using BranoMex.Log.Outputs;

namespace BranoMex.Client
{
    public sealed class RemoteLogOutput : ILogOutput
    {
        private readonly Executor _executor;

        public RemoteLogOutput(Executor executor)
        {
            _executor = executor;
        }

        public void Write(LogEntry logEntry)
        {
            _executor.Execute(s => ((ILogService)s).Log(logEntry));
        }
    }
}

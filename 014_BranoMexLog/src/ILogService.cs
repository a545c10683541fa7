/*
 * Declares the WCF service contract through which a single log entry is submitted.
 */
using System.ServiceModel;

namespace BranoMex.Log
{
    [ServiceContract]
    public interface ILogService
    {
        [OperationContract]
        void Log(LogEntry logEntry);
    }
}

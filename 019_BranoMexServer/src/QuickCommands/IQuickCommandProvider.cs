using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Messages;

namespace BranoMex.Server.QuickCommands
{
    /// <summary>
    /// The quick command service as the server's other parts see it: the console's quick commands
    /// plus the hand-over of the computers' answers. Registered under the provider's id, so
    /// Context resolves it by this interface.
    /// </summary>
    [ServiceId(ServiceId.QuickCommandProvider)]
    public interface IQuickCommandProvider : IQuickCommandService
    {
        void ProcessQuickCommandAnswer(ComputerInfo computerInfo, ContentTypes contentType, object content);
    }
}

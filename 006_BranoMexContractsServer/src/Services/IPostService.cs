/*
 * Service contract, registered as ServiceId.PostSender, with one method that sends string content
 * to a SimpleWebhook and returns a bool.
 */
#region Usings

using BranoMex.Entities.NotificationReportSettings.Webhooks;

#endregion

namespace BranoMex.Contracts.Server.Services
{
    [ServiceId(ServiceId.PostSender)]
    public interface IPostService : IService
    {
        bool Send(SimpleWebhook webhook, string content);
    }
}

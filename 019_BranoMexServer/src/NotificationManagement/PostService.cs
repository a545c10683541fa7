/*
 * Posts JSON content to a webhook and returns the upload helper's success flag.
 */
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Server;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using BranoMex.Server.Update;

namespace BranoMex.Server.NotificationManagement
{
    [ServiceId(ServiceId.PostService)]
    public class PostService : ServerService, IPostService
    {
        public PostService(ServerTools tools) : base(tools)
        {
        }

        public bool Send(SimpleWebhook webhook, string content)
        {
            // New settings are built from this service's tools on each call. The tools' shutdown
            // handle is passed along with the upload.
            var settings = new DbUpdateSettings(Tools, ApplicationShortName.ServerService);
            return WebHelper.UploadJsonString(webhook, content, settings, Tools.ShutdownHandle);
        }
    }
}

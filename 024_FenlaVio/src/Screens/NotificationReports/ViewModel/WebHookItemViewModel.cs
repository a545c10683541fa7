using BranoMex.Entities.NotificationReportSettings.Webhooks;
using FenlaVio.Screens.NotificationReports.Model;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.NotificationReports.ViewModel
{
    /// <summary>
    /// One row in the webhook list. Its values are copied from Model once, in the constructor.
    /// Later edits to Name or Url are not written back to Model.
    /// </summary>
    public class WebHookItemViewModel : ViewModelBase
    {
        /// <summary>
        /// Creates a new <see cref="WebHookItemViewModel"/>
        /// </summary>
        /// <param name="webhook"></param>
        public WebHookItemViewModel(Webhook webhook)
        {
            Model = webhook;
            LoadModelToViewModel();
        }

        /// <summary>
        /// The webhookModel
        /// </summary>
        public Webhook Model { get; protected set; }
        
        /// <summary>
        /// The name of the hook
        /// </summary>
        public string Name
        {
            get => GetProperty(() => Name);
            set => SetProperty(() => Name, value);
        }

        /// <summary>
        /// The Url of the hook
        /// </summary>
        public string Url
        {
            get => GetProperty(() => Url);
            set => SetProperty(() => Url, value);
        }

        /// <summary>
        /// The selected <see cref="WebHookAuthType"/> of a hook
        /// </summary>
        public WebHookAuthType HookType
        {
            get => GetProperty(() => HookType);
            set => SetProperty(() => HookType, value);
        }

        /// <summary>
        /// True if the hooke is selected, false if not
        /// </summary>
        public bool IsSelected
        {
            get => GetProperty(() => IsSelected);
            set => SetProperty(() => IsSelected, value);
        }
        
        /// <summary>
        /// Bind the <see cref="Webhook"/> values to the ViewValues
        /// </summary>
        private void LoadModelToViewModel()
        {
            Name = Model.Name;
            // HookType is derived from the runtime type of the auth payload, not stored on its
            // own.
            var webhook = Model.GetWebHook();
            Url = webhook.Url;
            
            // Any payload type not listed here, such as SimpleWebhook, maps to None. This mirrors
            // the default branch of AddNewHook.
            switch (webhook)
            {
                case ApiKeyWebhook _:
                    HookType = WebHookAuthType.ApiKey;
                    break;
                case BasicAuthWebhook _:
                    HookType = WebHookAuthType.Basic;
                    break;
                default:
                    HookType = WebHookAuthType.None;
                    break;
            }
        }
    }
}

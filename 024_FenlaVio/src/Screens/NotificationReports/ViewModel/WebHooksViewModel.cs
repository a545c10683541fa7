using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.NotificationReportSettings.Webhooks;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Screens.NotificationReports.Model;
using FenlaVio.Screens.NotificationReports.Service;
using FenlaVio.Screens.NotificationReports.View;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.NotificationReports.ViewModel
{
    /// <summary>
    /// Backs the webhook picker dialog. It lists the server's webhooks, adds and deletes them, and
    /// tracks which ones are selected.
    /// </summary>
    public class WebHooksViewModel : ViewModelBase
    {
        public WebHooksViewModel(INotificationServerProxy serverProxy, NotificationDialogService notificationDialogService, NewNotificationViewModel newNotificationViewModel)
        {
            _serverProxy = serverProxy;
            ViewModels = new BindingList<WebHookItemViewModel>();
            // The server is queried while the constructor runs, so creating this view model waits
            // for GetWebhooks to return.
            var webhooks = _serverProxy.GetWebhooks();
            foreach (var webhook in webhooks)
            {
                var viewModel = new WebHookItemViewModel(webhook);
                ViewModels.Add(viewModel);
            }

            _notificationDialogService = notificationDialogService;
            _newNotificationViewModel = newNotificationViewModel;
        }

        /// <summary>
        /// The list of all loaded webhooks
        /// </summary>
        public BindingList<WebHookItemViewModel> ViewModels { get; }

        /// <summary>
        /// The selected <see cref="WebHookAuthType"/>
        /// </summary>
        public WebHookAuthType HookType
        {
            get => GetProperty(() => HookType);
            // Every input setter re-runs the add check, so NewCanBeAdded always matches the
            // current inputs.
            set => SetProperty(() => HookType, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// The name of a new hook
        /// </summary>
        public string Name
        {
            get => GetProperty(() => Name);
            set => SetProperty(() => Name, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// The url of a new hook
        /// </summary>
        public string Url
        {
            get => GetProperty(() => Url);
            set => SetProperty(() => Url, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// The user name of a new hook
        /// </summary>
        public string User
        {
            get => GetProperty(() => User);
            set => SetProperty(() => User, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// The password of a new hook
        /// </summary>
        public string Password
        {
            get => GetProperty(() => Password);
            set => SetProperty(() => Password, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// The api key of a new hook
        /// </summary>
        public string ApiKey
        {
            get => GetProperty(() => ApiKey);
            set => SetProperty(() => ApiKey, value, UpdateAddOperationCanBeExcecuted);
        }

        /// <summary>
        /// True if all needed values to create a new item are delivered, false if not all needed values are filled out
        /// </summary>
        public bool NewCanBeAdded
        {
            get => GetProperty(() => NewCanBeAdded);
            set => SetProperty(() => NewCanBeAdded, value);
        }

        /// <summary>
        /// Evaluates, if all needed properties are getting filled out to create a new item
        /// </summary>
        private void UpdateAddOperationCanBeExcecuted()
        {
            // Name and Url are required for every auth type, and whitespace counts as empty. Basic
            // also needs User, but Password may stay empty. ApiKey needs a key. Other types need
            // nothing more.
            if (string.IsNullOrWhiteSpace(Url) || string.IsNullOrWhiteSpace(Name))
            {
                NewCanBeAdded = false;
                return;
            }

            switch (HookType)
            {
                case WebHookAuthType.Basic:
                    NewCanBeAdded = !string.IsNullOrWhiteSpace(User);
                    break;
                case WebHookAuthType.ApiKey:
                    NewCanBeAdded = !string.IsNullOrWhiteSpace(ApiKey);
                    break;
                default:
                    NewCanBeAdded = true;
                    break;
            }
        }

        /// <summary>
        /// Select a item
        /// </summary>
        /// <param name="selectedItems">the selected items</param>
        public void Select(List<WebHookItemViewModel> selectedItems)
        {
            // The loop runs over a snapshot. Items missing from selectedItems are deselected, so
            // an empty list clears the whole selection.
            foreach (var entry in ViewModels.ToArray())
            {
                entry.IsSelected = selectedItems.Contains(entry);
            }
        }

        /// <summary>
        /// Deletes the selected items and the notifications using them
        /// </summary>
        public void DeleteItems()
        {
            // If the user declines, nothing is fetched or deleted.
            var doDelete = _notificationDialogService.AskUserAction(FenlaVio.Localization.WebhookScreen.DeleteQuestion, FenlaVio.Localization.WebhookScreen.Title);
            if (!doDelete)
                return;
            
            _notificationDialogService.ExecuteWithShowingWaitDialog(() =>
            {
                // All notifications are fetched and deserialized once, before the loop, rather
                // than once per selected webhook.
                var allNotifications = _serverProxy.GetNotifications();
                var deserializedAll = allNotifications.Select(notification => new
                {
                    notification,
                    deserializedNotification = NotificationSerializer.Deserialize<AbstractNotification>(notification.SerializedNotification, notification.NotificationType)
                }).Select(a => Tuple.Create(a.notification, a.deserializedNotification)).ToList();

                // The loop runs over a snapshot because selected items are removed from ViewModels
                // inside it.
                foreach (var webhookvm in ViewModels.ToArray())
                {
                    if (!webhookvm.IsSelected)
                        continue;

                    foreach (var notification in deserializedAll)
                    {
                        // A notification belongs to a webhook only when its DeliveryTarget equals
                        // the webhook's Name, compared with case-sensitive string equality.
                        if (notification.Item2.DeliveryTarget != webhookvm.Name)
                            continue;
                        // The notification currently open in the editor is never deleted here,
                        // even when it targets this webhook.
                        if (notification.Item1.NotificationId == _newNotificationViewModel.OriginalNotification.NotificationId)
                            continue;

                        // The dependent notifications are deleted before the webhook itself.
                        _serverProxy.DeleteNotification(notification.Item1);
                    }

                    _serverProxy.DeleteWebhook(webhookvm.Model);
                    // ViewModels is bound to the view, so the removal goes through Invoke instead
                    // of being made directly inside the wait-dialog action.
                    _notificationDialogService.Invoke(_ => ViewModels.Remove(webhookvm), null);
                }
            });
        }

        /// <summary>
        /// Adds a new hook with the current <see cref="WebHookAuthType"/> and the prefilled values
        /// </summary>
        public void AddNewHook()
        {
            // Only the payload for the current HookType is built. Values typed for the other auth
            // types are ignored.
            var newHook = new Webhook
            {
                Name = Name
            };
            
            // The default branch covers None and any other value, and builds a webhook with a URL
            // only.
            switch (HookType)
            {
                case WebHookAuthType.Basic:
                    newHook.SetWebHook(new BasicAuthWebhook
                    {
                        Url = Url,
                        User = User,
                        Password = Password,
                    });
                    break;
                case WebHookAuthType.ApiKey:
                    newHook.SetWebHook(new ApiKeyWebhook
                    {
                        Url = Url,
                        Key = ApiKey
                    });
                    break;
                default:
                    newHook.SetWebHook(new SimpleWebhook
                    {
                        Url = Url,
                    });
                    break;
            }

            _notificationDialogService.ExecuteWithShowingWaitDialog(() =>
            {
                var resultAdd = _serverProxy.AddWebhook(newHook);

                // A null result leaves the list unchanged and shows no message.
                if (resultAdd == null)
                    return;

                var viewModel = new WebHookItemViewModel(resultAdd);
                _notificationDialogService.Invoke(_ => ViewModels.Add(viewModel), null);
            });
        }

        /// <summary>
        /// Test the connection with the selected <see cref="WebHookItemViewModel.Model"/>. 
        /// </summary>
        public void TestConnection()
        {
            // When several items are selected, only the first one is tested. When none is
            // selected, nothing happens.
            var selectedHook = ViewModels.FirstOrDefault(entry => entry.IsSelected);
            if (selectedHook != null)
            {
                _notificationDialogService.TestConnection(selectedHook.Model);
            }
        }

        #region privates

        /// <summary>
        /// The notification server proxy
        /// </summary>
        private readonly INotificationServerProxy _serverProxy;

        /// <summary>
        /// A service to communicate with dialogs
        /// </summary>
        private readonly NotificationDialogService _notificationDialogService;

        /// <summary>
        /// The new notification, you're currently working at
        /// </summary>
        private readonly NewNotificationViewModel _newNotificationViewModel;

        #endregion
    }
}

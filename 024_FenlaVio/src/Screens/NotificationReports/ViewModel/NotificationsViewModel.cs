/*
 * Shows every stored notification together with the time left until its next send. The constructor
 * fetches all notifications from the server proxy, wraps each one in a NotificationViewModel and
 * sets its SendTime text. RefreshNotifications fetches the list again and matches it to the
 * existing view models by NotificationId: it drops view models that are gone, updates those still
 * present in place and appends new ones. UpdateNotificationTime derives a remaining TimeSpan from
 * the notification's trigger, and GetFormattedSpan turns that span into localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using DevExpress.Mvvm;
using BranoMex.Common.Extensions;
using FenlaVio.Localization;

namespace FenlaVio.Screens.NotificationReports.ViewModel
{
    public class NotificationsViewModel : ViewModelBase
    {
        private readonly IGuiContext _context;
        private readonly INotificationServerProxy _serverProxy;

        /// <summary>
        /// Wrappers are kept in server order on first load, and new ones are appended by
        /// RefreshNotifications.
        /// </summary>
        public List<NotificationViewModel> ViewModels { get; } = new List<NotificationViewModel>();

        public NotificationsViewModel(IGuiContext context, INotificationServerProxy serverProxy)
        {
            _context = context;
            _serverProxy = serverProxy;
            // The server is queried during construction, so creating this view model performs a
            // proxy call.
            var notifications = serverProxy.GetNotifications();

            foreach (Notification notification in notifications)
            {
                NotificationViewModel viewModel = CreateNotificationViewModel(notification);
                UpdateNotificationTime(viewModel);
            }
        }

        private NotificationViewModel CreateNotificationViewModel(Notification notification)
        {
            // Every wrapper is created through this method, so it is always added to ViewModels.
            var viewModel = new NotificationViewModel(_context, notification);
            ViewModels.Add(viewModel);
            return viewModel;
        }

        public void UpdateNotificationTime(NotificationViewModel notificationViewModel)
        {
            var now = DateTime.Now;
            var tomorrow = DateTime.Now.AddDays(1);
            // Midnight at the start of tomorrow. For example, at 22:15 the daily delta is 1 hour
            // 45 minutes.
            var tommorowMidnight = new DateTime(tomorrow.Year, tomorrow.Month, tomorrow.Day, 0, 0, 0);
            TimeSpan delta = new TimeSpan();

            #region Notification Logic


            // The alert or report branch is chosen from the raw type, and the typed Notification
            // is then hard-cast to match.
            if (notificationViewModel.RawNotification.NotificationType == NotificationType.ActionAlert || 
                notificationViewModel.RawNotification.NotificationType == NotificationType.InfectionAlert)
            {
                var notification = (AbstractAlertNotification) notificationViewModel.Notification;

                switch (notification.Trigger)
                {
                    case NotificationAlertTrigger.Immediatelly:
                        // Immediate alerts have no scheduled time, so SendTime is blank and
                        // formatting is skipped.
                        notificationViewModel.SendTime = string.Empty;
                        return;
                    case NotificationAlertTrigger.Dayly:
                        delta = tommorowMidnight - now;
                        break;
                    case NotificationAlertTrigger.Weekly:
                        delta = DateTimeExtensions.GetRemainTimeToEndOfWeek();
                        break;
                }
            }
            else
            {
                var notification = (AbstractReportNotification) notificationViewModel.Notification;
                switch (notification.Trigger)
                {
                    case NotificationReportTrigger.Daily:
                        delta = tommorowMidnight - now;
                        break;
                    case NotificationReportTrigger.Weekly:
                        delta = DateTimeExtensions.GetRemainTimeToEndOfWeek();
                        break;
                    case NotificationReportTrigger.Monthly:
                        // Day 1 of the following month. On 31 January, AddMonths gives the end of
                        // February and the day is reset to 1, so the target is 1 February.
                        var nextMonthDate = now.AddMonths(1);
                        var nextMonthMidnight = new DateTime(nextMonthDate.Year, nextMonthDate.Month, 1, 0, 0, 0);
                        delta = nextMonthMidnight - now;
                        break;
                    case NotificationReportTrigger.Quarter:
                        var year = now.Year;

                        int ns;
                        // Next quarter start: months 1 to 3 map to April, 4 to 6 to July, 7 to 9
                        // to October, and 10 to 12 to January of the next year. For example, 5
                        // November gives 1 January next year.
                        if (now.Month < 4)
                            ns = 4;
                        else if (now.Month < 7)
                            ns = 7;
                        else if (now.Month < 10)
                            ns = 10;
                        else
                        {
                            ns = 1;
                            year++;
                        }

                        DateTime nextQuaterDate = new DateTime(year, ns, 1, 0, 0, 0);
                        delta = nextQuaterDate - now;
                        break;
                    case NotificationReportTrigger.Year:
                        var nextYearDate = new DateTime(now.Year + 1, 1, 1, 0, 0, 0);
                        delta = nextYearDate - now;
                        break;
                }
            }

            #endregion

            // A negative span falls back to the minutes left in the current hour. For example, at
            // minute 40 the result is 20 minutes. A trigger matching no case leaves delta at zero,
            // which is not negative and formats as 0 hours 0 minutes.
            if (delta.TotalSeconds < 0)
            {
                delta = TimeSpan.FromMinutes(60 - DateTime.Now.Minute);
            }

            notificationViewModel.SendTime = GetFormattedSpan(delta);
        }

        private string GetFormattedSpan(TimeSpan delta)
        {
            string res;

            string minuteText = _context.Tools.GetString(NotificationControls.Minute);
            string minutesText = _context.Tools.GetString(NotificationControls.Minutes);
            string hourText = _context.Tools.GetString(NotificationControls.Hour);
            string hoursText = _context.Tools.GetString(NotificationControls.Hours);
            string dayText = _context.Tools.GetString(NotificationControls.Day);
            string daysText = _context.Tools.GetString(NotificationControls.Days);

            // Under a day, only the whole Hours and Minutes components are shown and seconds are
            // dropped. The plural word is used only for counts above 1, so 0 and 1 take the
            // singular. For example, 5 h 30 min gives plural words for both.
            if (delta.TotalHours < 24)
            {
                int minutes = delta.Minutes;
                int hours = delta.Hours;

                string minutesDesc = minutes > 1 ? minutesText : minuteText;
                string hoursDesc = hours > 1 ? hoursText : hourText;

                res = _context.Tools.GetString(NotificationControls.NextReportLessDay, hours, hoursDesc, minutes, minutesDesc);
            }
            else
            {
                // From one day upward, only whole days are shown. For example, 2 days 23 hours is
                // shown as 2 days, and exactly 1 day uses the singular word.
                int days = delta.Days;
                string daysDesc = days > 1 ? daysText : dayText;

                res = _context.Tools.GetString(NotificationControls.NextReportDays, delta.Days, daysDesc);
            }

            return res;
        }

        public void RefreshNotifications()
        {
            // The server list is fetched once, and all three passes below compare against it by
            // NotificationId.
            var notifications = _serverProxy.GetNotifications();
            var needToRemove = new List<NotificationViewModel>();

            // Removals are collected first, because removing from ViewModels while enumerating it
            // throws InvalidOperationException.
            foreach (var viewModel in ViewModels)
            {
                var notification = notifications.FirstOrDefault(entry => entry.NotificationId == viewModel.RawNotification.NotificationId);
                if (notification == null)
                    needToRemove.Add(viewModel);
            }

            foreach (var notification in needToRemove)
            {
                ViewModels.Remove(notification);
            }

            foreach (Notification lastNotification in notifications)
            {
                var viewModel = ViewModels.FirstOrDefault(entry => entry.RawNotification.NotificationId == lastNotification.NotificationId);
                if (viewModel != null)
                {
                    // An existing wrapper is updated in place, so its position in the list is kept
                    // and its send time is recalculated.
                    viewModel.Update(lastNotification);
                    UpdateNotificationTime(viewModel);
                }
                else
                {
                    // Ids not yet shown get a new wrapper appended to the end of ViewModels.
                    var newViewModel = CreateNotificationViewModel(lastNotification);
                    UpdateNotificationTime(newViewModel);
                }
            }
        }
    }
}

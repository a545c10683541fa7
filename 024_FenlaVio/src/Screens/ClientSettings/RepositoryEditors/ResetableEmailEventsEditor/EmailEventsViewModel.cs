/*
 * Holds the chosen email notification events as one integer bitmask and converts between that mask
 * and a list of EmailEventType values. SetEvents loads a list and raises RELOADED_EVENT so a view
 * can rebuild, GetEvents reads the mask back into a list, and tree rows change the mask in
 * between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor
{
    public class EmailEventsViewModel : ViewModelBase
    {
        /// <summary>
        ///     Event, that is raised when the events were reloaded.
        /// </summary>
        public const string RELOADED_EVENT = "ViewModelReloaded";

        public int NotificationEvents
        {
            get { return GetProperty(() => NotificationEvents); }
            set { SetProperty(() => NotificationEvents, value); }
        }

        public EmailEventsViewModel(List<EmailEventType> emailEventTypes)
        {
            this.SetEvents(emailEventTypes);
        }

        public void SetEvents(List<EmailEventType> events)
        {
            // Starting from 0 drops bits left from an earlier list; "all" types are skipped, so a
            // list of types with values 1 and 4 gives a mask of 5.
            NotificationEvents = 0;

            foreach (var eventType in events)
            {
                if (EmailNotificationInternal.IsAllEvent(eventType))
                    continue;
                NotificationEvents |= (int)eventType;
            }

            // Raised under RELOADED_EVENT rather than NotificationEvents so listeners can tell a
            // full reload from single check changes.
            RaisePropertiesChanged(RELOADED_EVENT);
        }

        public List<EmailEventType> GetEvents()
        {
            List<EmailEventType> events = new List<EmailEventType>();
            var emailEvents = Enum.GetValues(typeof(EmailEventType)).Cast<EmailEventType>().ToList();

            foreach (var emailtype in emailEvents)
            {
                // A type is taken when any of its bits overlaps the mask, not only when all are
                // set; a type with value 0 can never be taken.
                if ((NotificationEvents & (int)emailtype) != 0)
                {
                    if (EmailNotificationInternal.IsAllEvent(emailtype))
                        continue;
                    events.Add(emailtype);
                }
            }

            return events;
        }
    }
}

/*
 * One row of the email events tree: an ID and ParentID for its place in the hierarchy, a caption,
 * the event type it stands for and a nullable checked state. Changing that state writes the type's
 * bits into the shared EmailEventsViewModel mask.
 */
using BranoMex.Entities.Communication.ComputerSettings;
using DevExpress.Mvvm;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableEmailEventsEditor.Model
{
    public class EmailEventChoice : ViewModelBase
    {
        public EmailEventChoice(EmailEventsViewModel notificaiton, int id, int parentId, string visibleName, bool? checkedState, EmailEventType alertType)
        {
            ID = id;
            ParentID = parentId;
            VisibleName = visibleName;
            // Notificaiton is assigned before CheckedState because the state setter's callback
            // writes into it.
            Notificaiton = notificaiton;
            CheckedState = checkedState;
            AlertType = alertType;
        }

        public int ParentID { get; set; }

        public int ID { get; set; }

        public EmailEventType AlertType { get; private set; }

        public string VisibleName { get; set; }

        public EmailEventsViewModel Notificaiton { get; private set; }

        public bool? CheckedState
        {
            get { return GetProperty(() => CheckedState); }
            // The callback runs when SetProperty sees a new value, including the first non-null
            // value passed to the constructor.
            set { SetProperty(() => CheckedState, value, CheckedSelectionChanged); }
        }

        public bool CheckedStateIsTrue
        {
            // Null, the indeterminate state, counts as false.
            get { return CheckedState != null && (bool)CheckedState; }
        }

        public void CheckedSelectionChanged()
        {
            // Null leaves the mask as it was; true sets every bit of AlertType and false clears
            // them, so unchecking a group type clears all of its bits at once.
            if (CheckedState == null)
                return;
            if ((bool)CheckedState)
                Notificaiton.NotificationEvents |= (int)AlertType;
            else
                Notificaiton.NotificationEvents &= ~(int)AlertType;
        }
    }
}

using BranoMex.Entities.NotificationReportSettings;
using FenlaVio.Localization;
using FenlaVio.Screens.NotificationReports.ViewModel;

namespace FenlaVio.Screens.NotificationReports.Model
{
    /// <summary>
    /// Abstract Model for a Alert choice
    /// </summary>
    public abstract class AbstractAlertChoice : DevExpress.Mvvm.ViewModelBase
    {
        /// <summary>
        /// Called by the CheckedState setter when the value changes. Subclasses apply the new state
        /// to NotificationEvents.
        /// </summary>
        public abstract void CheckedSelectionChanged();
        
        /// <summary>
        /// Creates a new instance of the <see cref="AbstractAlertChoice"/>
        /// </summary>
        /// <param name="notificaiton"></param>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="visibleName"></param>
        /// <param name="checkedState"></param>
        protected AbstractAlertChoice(NewNotificationViewModel notificaiton, int id, int parentId, string visibleName, bool? checkedState)
        {
            // Notificaiton is assigned before CheckedState because the setter's callback writes to
            // it. That callback runs before the subclass constructor sets AlertType, which is
            // still 0 at that point. So the initial state leaves NotificationEvents unchanged: x |
            // 0 == x and x & ~0 == x.
            ID = id;
            ParentID = parentId;
            VisibleName = visibleName;
            Notificaiton = notificaiton;
            CheckedState = checkedState;
        }

        /// <summary>
        /// The id of the parent
        /// </summary>
        public int ParentID { get; set; }

        /// <summary>
        /// The id
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// The name of the GUI column
        /// </summary>
        public string VisibleName { get; set; }

        /// <summary>
        /// The current <see cref="NewNotificationViewModel"/>
        /// </summary>
        public NewNotificationViewModel Notificaiton { get; private set; }

        /// <summary>
        /// the checkstate
        /// </summary>
        public bool? CheckedState
        {
            get => GetProperty(() => CheckedState);
            // Setting the value runs CheckedSelectionChanged.
            set => SetProperty(() => CheckedState, value, CheckedSelectionChanged);
        }


        /// <summary>
        /// Checks if the current <see cref="CheckedState"/> true
        /// </summary>
        public bool CheckedStateIsTrue => CheckedState.HasValue && CheckedState.Value;
    }

    /// <summary>
    /// A CheckboxTreeEntry for Actionalerts
    /// </summary>
    public class ActionAlertChoice : AbstractAlertChoice
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ActionAlertChoice"/>
        /// </summary>
        /// <param name="notification"></param>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="visibleName"></param>
        /// <param name="checkedState"></param>
        /// <param name="alertType"></param>
        public ActionAlertChoice(NewNotificationViewModel notification, int id, int parentId, string visibleName, bool? checkedState, NotificationActionAlertType alertType) : base(notification, id, parentId, visibleName, checkedState)
        {
            // This is assigned after the base constructor has already applied the initial
            // CheckedState, so the initial state is never added to NotificationEvents.
            AlertType = alertType;
        }

        /// <summary>
        /// The type of the entry
        /// </summary>
        public NotificationActionAlertType AlertType { get; private set; }

        /// <summary>
        /// Changes the enabling value 
        /// </summary>
        public override void CheckedSelectionChanged()
        {
            // A null state (indeterminate) leaves NotificationEvents unchanged.
            if (!CheckedState.HasValue)
                return;
            if (CheckedState.Value)
            {
                // AlertType is treated as a bit mask. Example: events 0b0101 with type 0b0010
                // become 0b0111 when checked and return to 0b0101 when unchecked. Other bits are
                // never touched.
                Notificaiton.NotificationEvents |= (int) AlertType;
            }
            else
            {
                Notificaiton.NotificationEvents &= ~(int) AlertType;
            }
        }
    }

    /// <summary>
    /// A CheckboxTreeEntry for Infectionalerts
    /// </summary>
    public class InfectionAlertChoice : AbstractAlertChoice
    {
        /// <summary>
        /// Creates a new instance of the <see cref="InfectionAlertChoice"/>
        /// </summary>
        /// <param name="notification"></param>
        /// <param name="id"></param>
        /// <param name="parentId"></param>
        /// <param name="visibleName"></param>
        /// <param name="checkedState"></param>
        /// <param name="alertType"></param>
        public InfectionAlertChoice(NewNotificationViewModel notification, int id, int parentId, string visibleName, bool? checkedState, NotificationInfectionAlertType alertType) : base(notification, id, parentId, visibleName, checkedState)
        {
            AlertType = alertType;
        }

        /// <summary>
        /// The type of the entry
        /// </summary>
        public NotificationInfectionAlertType AlertType { get; private set; }

        /// <summary>
        /// Changes the enabling value 
        /// </summary>
        public override void CheckedSelectionChanged()
        {
            // Same rule as ActionAlertChoice: null changes nothing.
            if (!CheckedState.HasValue)
                return;
            
            if (CheckedState.Value)
            {
                // The infection bits are set and cleared in the same NotificationEvents field as
                // the action alerts.
                Notificaiton.NotificationEvents |= (int) AlertType;
            }
            else
            {
                Notificaiton.NotificationEvents &= ~(int) AlertType;
            }
        }
    }
}

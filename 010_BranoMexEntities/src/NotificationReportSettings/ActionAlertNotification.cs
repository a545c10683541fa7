/*
 * Defines the alert branch of notifications and its action-alert variant.
 * AbstractAlertNotification keeps a NotificationAlertTrigger and makes subclasses report their
 * selected alert types as an int through GetAlertTypesAsInt. ActionAlertNotification keeps its
 * selection in ActionTypes and starts with All and an immediate trigger, while delivery stays at
 * the Email default set by AbstractNotification.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
	[DataContract]
	public class ActionAlertNotification : AbstractAlertNotification
	{
		[DataMember]
		public NotificationActionAlertType ActionTypes { get; set; }

		public ActionAlertNotification() : base(NotificationType.ActionAlert)
		{
			ActionTypes = NotificationActionAlertType.All;
			Trigger = NotificationAlertTrigger.Immediatelly;
		}

		public override int GetAlertTypesAsInt()
		{
			return (int)ActionTypes;
		}
	}

	[DataContract]
	public abstract class AbstractAlertNotification : AbstractNotification
	{

		[DataMember]
		public NotificationAlertTrigger Trigger { get; set; }

		protected AbstractAlertNotification(NotificationType notificationType)
			: base(notificationType)
		{
		}

		public override System.Enum GetTrigger()
		{
			return Trigger;
		}

		public override void SetTrigger(System.Enum trigger)
		{
			// AlertNotificationBuilder maps report triggers to alert triggers before they reach
			// this cast.
			Trigger = (NotificationAlertTrigger)trigger;
		}

		public override string GetCaption()
		{
			return "Alert";
		}

		public abstract int GetAlertTypesAsInt();
	}
}

/*
 * Defines the base notification and its report branch. AbstractNotification stores the type,
 * delivery type and delivery target as data members, and leaves trigger access and caption to
 * subclasses; triggers are typed only as System.Enum, so builders can handle every kind alike.
 * AbstractReportNotification narrows the trigger to NotificationReportTrigger. It sets EmailPdf
 * after the base constructor has set Email, so report notifications start with EmailPdf delivery.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
	[DataContract]
	public abstract class AbstractReportNotification : AbstractNotification
	{
		[DataMember]
		public NotificationReportTrigger Trigger { get; set; }

		protected AbstractReportNotification(NotificationType notificationType)
			: base(notificationType)
		{
			DeliveryType = NotificationDeliveryType.EmailPdf;
		}

		public override System.Enum GetTrigger()
		{
			return Trigger;
		}

		public override void SetTrigger(System.Enum trigger)
		{
			// ReportNotificationBuilder converts alert triggers to report triggers before they
			// reach this cast.
			Trigger = (NotificationReportTrigger)trigger;
		}

		public override string GetCaption()
		{
			return "Report";
		}

		public abstract BranoMex.Localization.LocalString GetReportName();
	}

	[DataContract]
	public abstract class AbstractNotification
	{
		[DataMember]
		public NotificationType NotificationType { get; set; }

		[DataMember]
		public NotificationDeliveryType DeliveryType { get; set; }

		[DataMember]
		public string DeliveryTarget { get; set; }

		protected AbstractNotification(NotificationType notificationType)
		{
			NotificationType = notificationType;
			DeliveryType = NotificationDeliveryType.Email;
		}

		public abstract System.Enum GetTrigger();
		public abstract string GetCaption();
		public abstract void SetTrigger(System.Enum trigger);
	}
}

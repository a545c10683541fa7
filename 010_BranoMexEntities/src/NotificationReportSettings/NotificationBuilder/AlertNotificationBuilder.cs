/*
 * Adapts builder input for alert notifications: report triggers are mapped to alert triggers, and
 * EmailPdf delivery becomes plain Email, so values meant for reports can be passed in safely.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public abstract class AlertNotificationBuilder : NotificationBuilder
	{
		protected AlertNotificationBuilder(AbstractNotification notification) : base(notification)
		{
		}

		public override INotificationBuilder AddTrigger(System.Enum trigger)
		{
			if (!(trigger is NotificationReportTrigger))
			{
				return base.AddTrigger(trigger);
			}

			// Example: NotificationReportTrigger.Weekly becomes NotificationAlertTrigger.Weekly,
			// and Daily becomes Dayly.
			return base.AddTrigger(NotificationBuilderFactory.GetNotificationAlertTrigger((NotificationReportTrigger)trigger));
		}

		public override INotificationBuilder AddDeliveryType(NotificationDeliveryType deliveryType)
		{
			if (deliveryType == NotificationDeliveryType.EmailPdf)
			{
				return base.AddDeliveryType(NotificationDeliveryType.Email);
			}
			return base.AddDeliveryType(deliveryType);
		}
	}
}

/*
 * Adapts builder input for report notifications, so alert-style values can be passed in: alert
 * triggers are mapped to report triggers before SetTrigger casts them.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public abstract class ReportNotificationBuilder : NotificationBuilder
	{
		protected ReportNotificationBuilder(AbstractNotification notification) : base(notification)
		{
		}

		public override INotificationBuilder AddTrigger(System.Enum trigger)
		{
			if (!(trigger is NotificationAlertTrigger))
			{
				return base.AddTrigger(trigger);
			}

			// Example: Dayly becomes Daily, and Immediatelly also becomes Daily, because reports
			// have no immediate trigger.
			return base.AddTrigger(NotificationBuilderFactory.GetNotificationReportTrigger((NotificationAlertTrigger)trigger));
		}

		public override INotificationBuilder AddDeliveryType(NotificationDeliveryType deliveryType)
		{
			// Every delivery type other than EmailPdf is replaced by EmailPdf, so a report ends up
			// with EmailPdf whatever is passed.
			if (deliveryType != NotificationDeliveryType.EmailPdf)
			{
				return base.AddDeliveryType(NotificationDeliveryType.EmailPdf);

			}
			return base.AddDeliveryType(deliveryType);
		}
	}
}

/*
 * Wraps one notification and fills it through chained calls that each return the builder. Build
 * returns that same instance, not a copy, so further Add calls on the builder still change a
 * notification that was already returned.
 */
using System;

namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
	public abstract class NotificationBuilder : INotificationBuilder
	{
		private readonly AbstractNotification _notification;

		protected NotificationBuilder(AbstractNotification notification)
		{
			_notification = notification;
		}

		public virtual INotificationBuilder AddTrigger(Enum trigger)
		{
			_notification.SetTrigger(trigger);
			return this;
		}

		public virtual INotificationBuilder AddDeliveryType(NotificationDeliveryType deliveryType)
		{
			_notification.DeliveryType = deliveryType;
			return this;
		}

		public INotificationBuilder AddDeliveryTarget(string deliveryTarget)
		{
			_notification.DeliveryTarget = deliveryTarget;
			return this;
		}

		public AbstractNotification Build()
		{
			return _notification;
		}
	}
}

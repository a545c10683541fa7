/*
 * Fluent builder contract. Each Add method returns an INotificationBuilder so calls can chain, and
 * Build ends the chain with an AbstractNotification.
 */
namespace BranoMex.Entities.NotificationReportSettings.NotificationBuilder
{
    using System;

    public interface INotificationBuilder
    {
        /// <summary>
        /// Takes System.Enum, so a value of any enum type can be passed as the trigger.
        /// </summary>
        INotificationBuilder AddTrigger(Enum trigger);
        INotificationBuilder AddDeliveryType(NotificationDeliveryType deliveryType);
        INotificationBuilder AddDeliveryTarget(string deliveryTarget);
        AbstractNotification Build();
    }
}

/*
 * Alert notification of type InfectionAlert that keeps its chosen infection types in
 * InfectionTypes, starting from All with an immediate trigger, and returns them to callers as an
 * int.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.NotificationReportSettings
{
	[DataContract]
	public class InfectionAlertNotification : AbstractAlertNotification
	{
		[DataMember]
		public NotificationInfectionAlertType InfectionTypes { get; set; }

		public InfectionAlertNotification() : base(NotificationType.InfectionAlert)
		{
			InfectionTypes = NotificationInfectionAlertType.All;
			Trigger = NotificationAlertTrigger.Immediatelly;
		}

		public override int GetAlertTypesAsInt()
		{
			return (int)InfectionTypes;
		}
	}
}

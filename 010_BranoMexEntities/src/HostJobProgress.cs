/*
 * Serializable snapshot of a host job's progress: the job and computer, the current step's name
 * and number out of StepCount, the step's progress, the state, the result and a message. It starts
 * as Finished with an Unknown result, zero steps, StepProgress -1, a null job and computer, and
 * empty strings.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities
{
	[DataContract]
	public sealed class HostJobProgress
	{
		public HostJobProgress()
		{
			State = JobState.Finished;
			Result = JobResult.Unknown;
			StepCount = 0;
			StepNumber = 0;
			StepProgress = -1;
			Computer = null;
			HostJob = null;
			Message = String.Empty;
			StepName = String.Empty;
		}

		[DataMember]
		public HostJob HostJob { get; set; }

		[DataMember]
		public string StepName { get; set; }

		[DataMember]
		public int StepCount { get; set; }

		[DataMember]
		public int StepNumber { get; set; }

		[DataMember]
		public int StepProgress { get; set; }

		[DataMember]
		public JobState State { get; set; }

		[DataMember]
		public JobResult Result { get; set; }

		[DataMember]
		public string Message { get; set; }

		[DataMember]
		public Computer Computer { get; set; }
	}
}

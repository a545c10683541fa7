/*
 * Data contracts for infection reports. Each report carries its result data together with the
 * InfectionReportFilter that produced it. The filter constructor only sets Count, leaving the
 * lists, times and options unset. The Default property builds a filter covering the last month up
 * to the end of today, with empty risk and infection-type lists.
 */
using System.Collections.Generic;

using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Reports
{
	[DataContract]
	public sealed class InfectionActivityReport
	{
		[DataMember]
		public List<Infection> Infections { get; set; }

		[DataMember]
		public InfectionReportFilter Filter { get; set; }
	}

	[DataContract]
	public sealed class InfectionReportFilter
	{
		public InfectionReportFilter()
		{
			// Count starts at 10 for both new and Default filters; other members stay null or
			// default until set.
			Count = 10;
		}

		public static InfectionReportFilter Default
		{
			// Every read builds a new filter, so changing one does not affect later reads of
			// Default.
			get
			{
				var filter = new InfectionReportFilter();
				// AddMonths keeps the day number, clamped to the month's length: from 31 March the
				// start is 28 or 29 February.
				filter.StartTime = DateTime.Today.AddMonths(-1);
				// Tomorrow at midnight minus one tick is 23:59:59.9999999 today, so the range
				// includes all of today.
				filter.EndTime = DateTime.Today.AddDays(1).AddTicks(-1);
				filter.Risks = new List<Interop.Risk>();
				filter.InfectionTypes = new List<Interop.InfectionType7>();
				filter.InfectionListOptions = InfectionListOptions.Default;
				return filter;
			}
		}

		[DataMember]
		public List<Interop.Risk> Risks { get; set; }
		[DataMember]
		public List<Interop.InfectionType7> InfectionTypes { get; set; }
		[DataMember]
		public DateTime? StartTime { get; set; }
		[DataMember]
		public DateTime? EndTime { get; set; }
		[DataMember]
		public InfectionListOptions InfectionListOptions { get; set; }
		[DataMember]
		public int Count { get; set; }
	}

	[DataContract]
	public sealed class TopInfectedComputersReport
	{
		[DataMember]
		public Dictionary<ReportComputer, long> InfectedComputers { get; set; }

		[DataMember]
		public InfectionReportFilter Filter { get; set; }
	}

	[DataContract]
	public sealed class TopInfectionsReport
	{
		[DataMember]
		public List<InfectionGroup> Infections { get; set; }

		[DataMember]
		public List<long> InfectionCounts { get; set; }

		[DataMember]
		public InfectionReportFilter Filter { get; set; }
	}
}

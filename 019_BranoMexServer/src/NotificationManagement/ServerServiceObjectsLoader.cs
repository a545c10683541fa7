using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Server.Mails.Builders;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Reports;
#if REPORTING
using BranoMex.Reporting;
#endif
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Server.NotificationManagement
{
	public static class ServerServiceObjectsLoader
	{
#if REPORTING
		 /// <summary>
		 /// Gets list of ReportGridComputers for given computerIds.
		 /// </summary>
		 /// <param name="computersId">List of computerIds.</param>
		 /// <returns>List of ReportGridComputers</returns>
		public static List<ReportGridComputer> GetReportGridComputersList(IEnumerable<long> computersId)
		{
			var computerInfoProvider = ServiceDispatcher.GetService<ComputerInfoProvider>();
			return ReportComputerConverter.ToReportGridComputersList(computerInfoProvider.GetReportComputersById(computersId.ToArray()));
			
		}
		
		/// <summary>
		/// Reads every computer from the live table, with no time range applied.
		/// </summary>
		public static List<ReportGridComputer> GetReportGridComputersFromLiveTable()
		{
			var computersList = ServiceDispatcher.GetService<ComputerInfoProvider>().GetComputers(null);
			var computersAntimalwareProperties = Context.ComputerInfoProviderService.GetAntimalwarePropertiesAllComputers();

			return ReportComputerConverter.ToReportGridComputersList(computersList, computersAntimalwareProperties);
		}

#endif
		/// <summary>
		/// Each loader returns a deferred query; nothing is read until the function is called with
		/// a ServerService as context, and any other context fails the cast.
		/// </summary>
		public static Func<object, IList<object>> GetQuarantineDataSetInfectionsList(DateTime startTime, DateTime endTime)
		{
			return (context) =>
				((ServerService)context).Tools.Execute(
				   () =>
				   {
					   // Both ends of the range are passed on unchanged; how they are bounded is
					   // left to the report service.
					   var infections =
						   ReportService.GetQuarantineReport(new InfectionReportFilter
																  {
																	  StartTime = startTime,
																	  EndTime = endTime
																  })
							.Infections;
					   // Boxed to object so all the object-list loaders share a single result
					   // type.
					   return infections.Select(infection => (object) infection).ToList();
				   });
		}

		/// <summary>
		/// Keeps only entries of type T whose Type is in the filter; an empty filter gives an empty
		/// list.
		/// </summary>
		public static Func<object, IList<InfectionEntity>> LoadInfectionEntityData<T>
			(DateTime startTime, DateTime endTime, List<int> filter)
			where T : InfectionEntity
		{
			return (
				context) =>
				 ((ServerService)context).Tools.Execute(
					  () => Context.DalManagerService.DalService.SystemDbExecutor.Execute(
						 c =>
						  c.GetItemList<T>(
							   i =>
								   i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime &&
								   filter.Contains(i.Type))).Cast<InfectionEntity>().ToList());
		}

		/// <summary>
		/// Same query as GetMalwareFuncListObjects, but keeps the typed Infection list.
		/// </summary>
		public static Func<object, IList<Infection>> GetMalwareInfectionsList(DateTime startTime, DateTime endTime)
		{
			return (context) => ((ServerService)context).Tools.Execute(() => ReportService.GetFileGuardActivityReport(
				new InfectionReportFilter
				{
					StartTime = startTime,
					EndTime = endTime,
					InfectionListOptions = InfectionListOptions.FileGuardActivity
				}).Infections);
		}

		/// <summary>
		/// Same blocked-host query as GetBlockedHostsList, boxed to object.
		/// </summary>
		public static Func<object, IList<object>> GetBlockedHostsFuncListObjects(DateTime startTime, DateTime endTime)
		{
			return (context) =>
				((ServerService)context).Tools.Execute(
					() =>
					Context.DalManagerService.DalService.SystemDbExecutor.Execute(
						c =>
						 c.GetItemList<BlockedHost>(
							  i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)).Select(
								  infection => (object)infection).
						ToList());
		}

		/// <summary>
		/// Same behaviour-blocker query as GetBehaviorBlockersList, boxed to object.
		/// </summary>
		public static Func<object, IList<object>> GetBehaviorBlockersFuncListObjects(DateTime startTime, DateTime endTime)
		{
			return (context) =>
				((ServerService)context).Tools.Execute(
					() =>
					Context.DalManagerService.DalService.SystemDbExecutor.Execute(
						c =>
						 c.GetItemList<BehaviorBlocker>(
							  i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)).Select(infection
							  => (object)infection).ToList());
		}

		public static Func<object, IList<object>> GetMalwareFuncListObjects(DateTime startTime, DateTime endTime)
		{
			return (context) =>
				((ServerService)context).Tools.Execute(
					() =>
					{
						var infections =
							ReportService.GetFileGuardActivityReport(
								new InfectionReportFilter
								{
									StartTime = startTime,
									EndTime = endTime,
									InfectionListOptions = InfectionListOptions.FileGuardActivity
								})
							   .Infections;
						return infections.Select(infection => (object) infection).ToList();
					});
		}

		public static Func<object, IList<BehaviorBlocker>> GetBehaviorBlockersList(DateTime startTime, DateTime endTime)
		{
			return (context) => ((ServerService)context).Tools.Execute(
				() =>
				Context.DalManagerService.DalService.SystemDbExecutor.Execute(
					c =>
					 c.GetItemList<BehaviorBlocker>(
						  i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)));
		}

		public static Func<object, IList<BlockedHost>> GetBlockedHostsList(DateTime startTime, DateTime endTime)
		{
			return (context) => ((ServerService)context).Tools.Execute(
				() =>
				Context.DalManagerService.DalService.SystemDbExecutor.Execute(
					c =>
					 c.GetItemList<BlockedHost>(
						  i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)));
		}

		/// <summary>
		/// Only finished jobs whose Time falls inside the inclusive range are returned.
		/// </summary>
		public static Func<object, IList<Job>> GetJobsList(DateTime startTime, DateTime endTime)
		{
			return (context) => ((ServerService)context).Tools.Execute(
				() =>
				Context.DalManagerService.DalService.SystemDbExecutor.Execute(
					c =>
				  c.GetItemList<Job>(
						i => i.IsActive == JobActiveness.Inactive && i.Time != null && i.Time >= startTime && i.Time <= endTime)));
		}
	}
}

/*
 * Builds a daily or weekly infection summary mail in rich text. The title names the period, server
 * and host; the body has a topic line and then numbered infection entries in time order.
 * Infections and computer names come from delegates given to the constructor, so they are fetched
 * only when the details are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using BranoMex.Common;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server.Mails.StreamWriters;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using InfectionItem = BranoMex.Contracts.Server.Reporting.InfectionItem;

namespace BranoMex.Contracts.Server.Mails.Builders
{
	public class MultipleInfectionsMailBuilder : AbstractInfectionMailBuilder
	{
		private readonly Func<List<InfectionEntity>>   _getInfections;
		private readonly DateTime                      _start;
		private readonly DateTime                      _end;
		private readonly Func<long, ReportComputer>    _getComputer;
		private readonly InfectionAlertNotification    _notification;

		public MultipleInfectionsMailBuilder(ServerTools tools, InfectionAlertNotification notification, Func<List<InfectionEntity>> getInfections, Func<long, ReportComputer> getComputers, DateTime startTime, DateTime endTime)
            : base(tools, "text/richtext")
        {
        	Contract.NotNull(new { getInfections, getComputers, notification });
            _getInfections = getInfections;
            _getComputer = getComputers;
            _notification = notification;
            _start = startTime;
            _end = endTime;
        }

        protected override void OnBuildDetails(StreamWriter writer)
        {
            // The daily trigger shows only the start date; any other trigger shows both start and
            // end dates.
            writer.WriteLine(_notification.Trigger == NotificationAlertTrigger.Dayly
                                 ? Tools.GetString(Localizer.DailyInfectionEmailTopic, Tools.SkinProvider.CompanyShortName, Tools.SkinProvider.LORDEMEXName, Dns.GetHostName(), _start.ToShortDateString())
                                 : Tools.GetString(Localizer.WeeklyInfectionEmailTopic, Tools.SkinProvider.CompanyShortName, Tools.SkinProvider.LORDEMEXName, Dns.GetHostName(), _start.ToShortDateString(), _end.ToShortDateString()));
            
            // A missing ActionTime becomes DateTime.MinValue, so those infections sort first.
            var itemsEnumerable = _getInfections().Select(ie => new InfectionItem()
               {
                   BaseWriter = BaseWriterFactory.CreateInfectionEntityWriter(ie, Tools, _getComputer(ie.ComputerId).ToString()),
                   FoundTime = ie.ActionTime ?? DateTime.MinValue
               });
            
            // The query is lazy, so the projection, including _getComputer and writer creation,
            // runs once for Any and again for the numbered loop.
            var items = itemsEnumerable.OrderBy(r => r.FoundTime);
            
            if (items.Any())
            {
                MultipleInfectionsMailBuilder.BuildInfectionDetails(writer, items);
            }
            else
            {
                writer.WriteLine(Tools.GetString(Localizer.NoInfectionFound));
            }
        }
		
		private static void BuildInfectionDetails(StreamWriter writer, IEnumerable<InfectionItem> items)
		{
			int i = 1;
			foreach (InfectionItem item in items)
			{
				// Entries are numbered from 1 in sorted order. WriteLine("\r\n") leaves an empty
				// line between entries.
				writer.WriteLine("#" + i + ":");
				item.BaseWriter.Write(writer);
				writer.WriteLine("\r\n");
				i++;
			}
		}

		protected override void OnBuildTitle(StringBuilder buffer)
		{
			// Daily is the default, so any trigger other than Weekly gets the daily title.
			var localizedTitle = BranoMex.Entities.Localization.Reporting.ReportDaily;
			switch (this._notification.Trigger)
			{
				case NotificationAlertTrigger.Dayly:
				localizedTitle = BranoMex.Entities.Localization.Reporting.ReportDaily;
					break;
				case NotificationAlertTrigger.Weekly:
					localizedTitle = BranoMex.Entities.Localization.Reporting.ReportWeekly;			
					break;
			}

			var title = string.Format(Tools.GetString(Localizer.PeriodInfectionEmailTitle, Tools.GetString(localizedTitle), Tools.SkinProvider.LORDEMEXName, Dns.GetHostName()));
			buffer.AppendFormat(title);
		}
	}
}

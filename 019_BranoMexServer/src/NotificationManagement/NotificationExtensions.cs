using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
#if REPORTING
using BranoMex.Reporting;
using BranoMex.Reporting.Designer;
using BranoMex.Reporting.Print;
#endif

namespace BranoMex.Server.NotificationManagement
{

    public static class NotificationExtensions
    {
        /// <summary>
        /// Dispatches on the boxed trigger type. Any enum other than the two trigger enums throws.
        /// Returns true only when a report is due now, with startTime and endTime giving the period
        /// to cover.
        /// </summary>
        public static bool CheckReportTriggerDates(this Enum trigger, int hour, System.DateTime lastSendSuccessTime, out System.DateTime startTime, out System.DateTime endTime)
        {
            switch (trigger)
            {
                case NotificationReportTrigger reportTrigger:
                    return CheckReportTriggerDates(reportTrigger, hour, lastSendSuccessTime, out startTime, out endTime);
                case NotificationAlertTrigger alertTrigger:
                    return CheckReportTriggerDates(alertTrigger, hour, lastSendSuccessTime, out startTime, out endTime);
                default:
                    throw new ArgumentOutOfRangeException(nameof(trigger));
            }

        }

        /// <summary>
        /// Runs on local time and is meant to be polled. A report is due only during the configured
        /// hour of the due day.
        /// </summary>
        private static bool CheckReportTriggerDates(this NotificationReportTrigger reportTrigger, int hour, System.DateTime lastSendSuccessTime, out System.DateTime startTime, out System.DateTime endTime)
        {
            var currentTimeData = System.DateTime.Now;
            switch (reportTrigger)
            {
                case NotificationReportTrigger.Daily:
                    {
                        if (currentTimeData.Hour == hour)
                        {
                            // The two-hour gap stops repeat sends while polling inside the same
                            // matching hour. Example: sent at 08:05, polled again at 08:40, 0.6 h
                            // have passed, so nothing is sent.
                            if ((currentTimeData - lastSendSuccessTime).TotalHours > 2)
                            {
                                currentTimeData.GetPeriodOfTimePreviousDay(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                case NotificationReportTrigger.Weekly:
                    {
                        // The week start comes from the installed UI culture, so the due day
                        // differs between server locales.
                        if (currentTimeData.DayOfWeek == CultureInfo.InstalledUICulture.DateTimeFormat.FirstDayOfWeek && currentTimeData.Hour == hour)
                        {
                            if ((currentTimeData - lastSendSuccessTime).TotalHours > 2)
                            {
                                currentTimeData.GetPeriodOfTimePreviousWeek(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                case NotificationReportTrigger.Monthly:
                    {
                        if (currentTimeData.Day == 1 && currentTimeData.Hour == hour)
                        {
                            if ((currentTimeData - lastSendSuccessTime).TotalHours > 2)
                            {
                                currentTimeData.GetPeriodOfTimePreviousMonth(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                case NotificationReportTrigger.Quarter:
                    {
                        // Quarterly and yearly reports use a one-day gap instead of two hours.
                        // Both still need the configured hour.
                        if (currentTimeData.Day == 1)
                        {
                            if (currentTimeData.Month == 1 || currentTimeData.Month == 4 || currentTimeData.Month == 7 || currentTimeData.Month == 10)
                            {
                                if ((currentTimeData - lastSendSuccessTime).TotalDays > 1 && currentTimeData.Hour == hour)
                                {
                                    currentTimeData.GetPeriodOfTimePreviousQuarter(out startTime, out endTime);
                                    return true;
                                }
                            }
                        }
                        break;
                    }
                case NotificationReportTrigger.Year:
                    {
                        if (currentTimeData.Day == 1 && currentTimeData.Month == 1)
                        {
                            if ((currentTimeData - lastSendSuccessTime).TotalDays > 1 && currentTimeData.Hour == hour)
                            {
                                currentTimeData.GetPeriodOfTimePreviousYear(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException(nameof(reportTrigger), reportTrigger, null);
            }

            // When nothing is due, the out values span the whole range. Callers should test the
            // return value before using them.
            startTime = DateTime.MinValue;
            endTime = DateTime.MaxValue;
            return false;
        }
        private static bool CheckReportTriggerDates(this NotificationAlertTrigger reportTrigger, int hour, System.DateTime lastSendSuccessTime, out System.DateTime startTime, out System.DateTime endTime)
        {
            var currentTimeData = System.DateTime.Now;
            switch (reportTrigger)
            {
                case NotificationAlertTrigger.Dayly:
                    {
                        if (currentTimeData.Hour == hour)
                        {
                            if ((currentTimeData - lastSendSuccessTime).TotalHours > 2)
                            {
                                currentTimeData.GetPeriodOfTimePreviousDay(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                case NotificationAlertTrigger.Weekly:
                    {
                        if (currentTimeData.DayOfWeek == CultureInfo.InstalledUICulture.DateTimeFormat.FirstDayOfWeek && currentTimeData.Hour == hour)
                        {
                            if ((currentTimeData - lastSendSuccessTime).TotalHours > 2)
                            {
                                currentTimeData.GetPeriodOfTimePreviousWeek(out startTime, out endTime);
                                return true;
                            }
                        }
                        break;
                    }
                // Immediate alerts are sent by the commands, never on a schedule, so Alert is
                // never due here.
                case NotificationAlertTrigger.Immediatelly:

                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reportTrigger), reportTrigger, null);
            }

            startTime = DateTime.MinValue;
            endTime = DateTime.MaxValue;
            return false;
        }

#if REPORTING
        /// <summary>
        /// Builds the period's PDF threat report from blocked hosts, malware, quarantine and
        /// behavior blocker records between startTime and endTime.
        /// </summary>
        public static Stream GetXtraReportPdfStream(this IReportDesigner reportDesigner, Context context, string reportTitle, DateTime startTime, DateTime endTime)
        {
            var list = new List<long>();
            var bh = context.LoadReportEntityList(ServerServiceObjectsLoader.GetBlockedHostsFuncListObjects(startTime, endTime), out var comIds1);
            list.AddRange(comIds1);
            var mw = context.LoadReportEntityList(ServerServiceObjectsLoader.GetMalwareFuncListObjects(startTime, endTime), out var comIds2);
            list.AddRange(comIds2);
            var qw = context.LoadReportEntityList(ServerServiceObjectsLoader.GetQuarantineDataSetInfectionsList(startTime, endTime), out var comIds3);
            list.AddRange(comIds3);
            var bb = context.LoadReportEntityList(ServerServiceObjectsLoader.GetBehaviorBlockersFuncListObjects(startTime, endTime), out var comIds4);
            list.AddRange(comIds4);

            // A computer in more than one record list is listed once in the computer grid. The
            // live table list is loaded separately, not from those ids.
            return new XtraReportManager(reportDesigner, reportTitle).GeneratePdfStream(startTime, endTime, bh, mw, qw, bb, ServerServiceObjectsLoader.GetReportGridComputersList(list.Distinct()), ServerServiceObjectsLoader.GetReportGridComputersFromLiveTable());
        }
#endif
    }
}

/*
 * Builds the data behind a notification report for one time window. The caller passes LoadData raw
 * entries for blocked hosts, file guard detections, quarantine and behavior blocker events, plus
 * two computer lists. LoadData wraps each set in a dataset grouped by computer name and then
 * raises PropertyChanged for each one. The count properties read from those datasets and lists, so
 * they reflect data only after LoadData has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Datasets.BlockedHosts;
using BranoMex.Reporting.Datasets.BehaviorBlockers;
using BranoMex.Reporting.Datasets.Clients;
using BranoMex.Reporting.Datasets.Malware;
using BranoMex.Reporting.Datasets.Quarantine;
using BranoMex.Reporting.Filter;

namespace BranoMex.Reporting.Notifications
{
    public sealed class NotificationReportsDatasource : INotifyPropertyChanged
    {
        private DateTime StartDateTime { get; }
        private DateTime EndDateTime { get; }
        public string ReportTitle { get; }
        private List<ReportGridComputer> ReportComputers { get; set; }
        private List<ReportGridComputer> ClientsOverview { get; set; }
        public IReportDataSet SurfProtectionData { get; private set; }
        public IReportDataSet FileGuardData { get; private set; }
        public IReportDataSet BehaviorBlockerData { get; private set; }
        public IReportDataSet QuarantineData { get; private set; }
        public IReportDataSet ClientsData { get; private set; }
        public string EnterpriseConsoleServer { get; }

        /// <summary>
        /// LoadData must have run first, because ManagedClientsCount reads both computer lists, and
        /// only LoadData assigns them.
        /// </summary>
        public string ManagedClientsCountString => ManagedClientsCount().ToString();
        /// <summary>
        /// The null-conditional reads give 0 before LoadData has created the datasets.
        /// </summary>
        public int BlockedHostsCount => SurfProtectionData?.DataLength ?? 0;
        public int BlockedFilesCount => FileGuardData?.DataLength ?? 0;
        public int BehaviorBlockersCount => BehaviorBlockerData?.DataLength ?? 0;
        /// <summary>
        /// This sums only the three alert counts; quarantine and client datasets are not counted.
        /// </summary>
        public int TotalCount => BlockedHostsCount + BlockedFilesCount + BehaviorBlockersCount;

        public NotificationReportsDatasource(DateTime starDateTime,
                                             DateTime endDateTime,
                                             string reportTitle)
        {
            StartDateTime = starDateTime;
            EndDateTime = endDateTime;
            ReportTitle = reportTitle;
            // The host name of the machine running this code, read once at construction.
            EnterpriseConsoleServer = Dns.GetHostName();
        }

        /// <summary>
        /// Keeps the computers from ReportComputers whose ID appears as a ComputerId among the
        /// items. For example, items on computers 5 and 9 checked against computers 3, 5 and 7
        /// yield only computer 5. A computer with several items still appears once per entry in
        /// ReportComputers.
        /// </summary>
        private List<ReportGridComputer> GetReportGridComputers(IEnumerable<ReportEntity> items) {
            List<long> computersId = items.Select(i => i.ComputerId).ToList();
            return ReportComputers.Where(r => computersId.Contains(r.ID)).ToList();
        }

        /// <summary>
        /// Counts distinct IDs across both lists; for example, IDs {1,2} and {2,3} give 3.
        /// </summary>
        private int ManagedClientsCount()
        {
            return ReportComputers.Select(c => c.ID).Union(
                         ClientsOverview.Select(c => c.ID))
                   .Distinct().Count();
        }

        public void LoadData(List<ReportEntity> getSurfProtectionData,
                             List<ReportEntity> getFileGuardData,
                             List<ReportEntity> getQuarantineData,
                             List<ReportEntity> getBehaviorBlockerData,
                             List<ReportGridComputer> reportGridComputers,
                             List<ReportGridComputer> clientsOverview)
        {
            // These must be assigned before the GetReportGridComputers calls below, which filter
            // ReportComputers.
            ReportComputers = reportGridComputers;
            ClientsOverview = clientsOverview;
            FileGuardData = new MalwareDataSet(StartDateTime, EndDateTime) {GroupBy = ReportGroupBy.ComputerName};
            FileGuardData.LoadData(getFileGuardData, GetReportGridComputers(getFileGuardData));
            QuarantineData = new QuarantineDataSet(StartDateTime, EndDateTime) { GroupBy = ReportGroupBy.ComputerName };
            QuarantineData.LoadData(getQuarantineData, GetReportGridComputers(getQuarantineData));
            SurfProtectionData = new BlockedHostsDataSet(StartDateTime, EndDateTime) { GroupBy = ReportGroupBy.ComputerName };
            SurfProtectionData.LoadData(getSurfProtectionData, GetReportGridComputers(getSurfProtectionData));
            BehaviorBlockerData = new BehaviorBlockersDataSet(StartDateTime, EndDateTime) { GroupBy = ReportGroupBy.ComputerName };
            BehaviorBlockerData.LoadData(getBehaviorBlockerData, GetReportGridComputers(getBehaviorBlockerData));
            ClientsData = new ClientsDataSet(StartDateTime, EndDateTime) { GroupBy = ReportGroupBy.ComputerName };
            // The clients dataset receives no entries, only the overview computers.
            ClientsData.LoadData(null, ClientsOverview);

            // These are raised after all five datasets have been rebuilt, so a listener reacting
            // to the first notification already sees every new set.
            OnPropertyChanged("SurfProtectionData");
            OnPropertyChanged("FileGuardData");
            OnPropertyChanged("BehaviorBlockerData");
            OnPropertyChanged("QuarantineData");
            OnPropertyChanged("ClientsData");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

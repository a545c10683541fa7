/*
 * Catalog of localizable strings for the report filter controls: chart styles by time grouping,
 * report kinds, time period presets, and captions of computer and event fields. Each entry is a
 * LocalString that carries a lookup key, an English fallback text and a section name. All entries
 * share one section taken from the class name.
 */
using BranoMex.Localization;

namespace BranoMex.Reporting.Localization
{
    /// <summary>
    /// The fields are static readonly, so each LocalString is created once when the class is first
    /// used, and callers share that instance. nameof is evaluated at compile time, so renaming the
    /// class changes the Section string of every entry below.
    /// </summary>
    public static class ReportFilterConditionControl
    {
        /// <summary>
        /// Keys here come from nameof, so each key string equals its field name, and renaming a
        /// field changes the key the entry is looked up by. These first five entries pair a line
        /// chart with a grouping interval, from day up to year.
        /// </summary>
        public static readonly LocalString LineByDay = new LocalString { Key = nameof(LineByDay), DefaultValue = "Line, by day", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString LineByWeek = new LocalString { Key = nameof(LineByWeek), DefaultValue = "Line, by week", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString LineByMonth = new LocalString { Key = nameof(LineByMonth), DefaultValue = "Line, by month", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString LineByQuarter = new LocalString { Key = nameof(LineByQuarter), DefaultValue = "Line, by quarter", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString LineByYear = new LocalString { Key = nameof(LineByYear), DefaultValue = "Line, by year", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Column-chart counterparts of the five line entries above, in the same day-to-year order.
        /// A new interval added to one group has no caption in the other unless it is added there
        /// as well.
        /// </summary>
        public static readonly LocalString ColumnByDay = new LocalString { Key = nameof(ColumnByDay), DefaultValue = "Column, by day", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ColumnByWeek = new LocalString { Key = nameof(ColumnByWeek), DefaultValue = "Column, by week", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ColumnByMonth = new LocalString { Key = nameof(ColumnByMonth), DefaultValue = "Column, by month", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ColumnByQuarter = new LocalString { Key = nameof(ColumnByQuarter), DefaultValue = "Column, by quarter", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ColumnByYear = new LocalString { Key = nameof(ColumnByYear), DefaultValue = "Column, by year", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Chart choices whose captions name no time grouping: a plain column chart, a pie chart,
        /// and a table with no chart at all.
        /// </summary>
        public static readonly LocalString Column = new LocalString { Key = nameof(Column), DefaultValue = "Column", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Pie = new LocalString { Key = nameof(Pie), DefaultValue = "Pie", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString TableOnly = new LocalString { Key = nameof(TableOnly), DefaultValue = "Table only", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Names of the report kinds the filter offers, from client lists to update records, each
        /// with an English label as DefaultValue.
        /// </summary>
        public static readonly LocalString Clients = new LocalString { Key = nameof(Clients), DefaultValue = "Clients", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Issues = new LocalString { Key = nameof(Issues), DefaultValue = "Issues", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString BlockedHosts = new LocalString { Key = nameof(BlockedHosts), DefaultValue = "Blocked hosts", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString MalwareAlerts = new LocalString { Key = nameof(MalwareAlerts), DefaultValue = "Malware alerts", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString BehaviorAlerts = new LocalString { Key = nameof(BehaviorAlerts), DefaultValue = "Behavior alerts", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Quarantine = new LocalString { Key = nameof(Quarantine), DefaultValue = "Quarantine", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Updates = new LocalString { Key = nameof(Updates), DefaultValue = "Updates", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Period presets for a single calendar day.
        /// </summary>
        public static readonly LocalString Today = new LocalString { Key = nameof(Today), DefaultValue = "Today", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Yesterday = new LocalString { Key = nameof(Yesterday), DefaultValue = "Yesterday", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Going by their captions, these three presets exclude today, while the WithinLast entries
        /// further down include it. The two families therefore differ by one day at the end of the
        /// range: Previous7Days ends yesterday, and WithinLast7Days ends today.
        /// </summary>
        public static readonly LocalString Previous7Days = new LocalString { Key = nameof(Previous7Days), DefaultValue = "Previous 7 days (excl today)", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Previous14Days = new LocalString { Key = nameof(Previous14Days), DefaultValue = "Previous 14 days (excl today)", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Previous30Days = new LocalString { Key = nameof(Previous30Days), DefaultValue = "Previous 30 days (excl today)", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Presets for the whole calendar week, month or year before the current one, as the
        /// captions word them. There is no previous-quarter entry, while the This group below has
        /// one for the quarter.
        /// </summary>
        public static readonly LocalString PreviousWeek = new LocalString { Key = nameof(PreviousWeek), DefaultValue = "Previous week", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString PreviousMonth = new LocalString { Key = nameof(PreviousMonth), DefaultValue = "Previous month", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString PreviousYear = new LocalString { Key = nameof(PreviousYear), DefaultValue = "Previous year", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Presets for the current calendar period so far, going by the captions. ThisQuarter is
        /// the only period preset that names a quarter.
        /// </summary>
        public static readonly LocalString ThisWeek = new LocalString { Key = nameof(ThisWeek), DefaultValue = "This week", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ThisMonth = new LocalString { Key = nameof(ThisMonth), DefaultValue = "This month", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ThisQuarter = new LocalString { Key = nameof(ThisQuarter), DefaultValue = "This quarter", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ThisYear = new LocalString { Key = nameof(ThisYear), DefaultValue = "This year", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Rolling windows that end now. WithinLast24Hours is counted in hours, and the others are
        /// counted in days, with captions that say today is included.
        /// </summary>
        public static readonly LocalString WithinLast24Hours = new LocalString { Key = nameof(WithinLast24Hours), DefaultValue = "Within last 24 hours", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString WithinLast7Days = new LocalString { Key = nameof(WithinLast7Days), DefaultValue = "Within last 7 days (incl today)", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString WithinLast14Days = new LocalString { Key = nameof(WithinLast14Days), DefaultValue = "Within last 14 days (incl today)", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString WithinLast30Days = new LocalString { Key = nameof(WithinLast30Days), DefaultValue = "Within last 30 days (incl today)", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// The key is the singular field name WithinLast12Month, while the caption says months, so
        /// any lookup by key must use the singular form.
        /// </summary>
        public static readonly LocalString WithinLast12Month = new LocalString { Key = nameof(WithinLast12Month), DefaultValue = "Within last 12 months (incl today)", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// Caption for a range the user sets instead of one of the fixed presets above.
        /// </summary>
        public static readonly LocalString CustomRange = new LocalString { Key = nameof(CustomRange), DefaultValue = "Custom range", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ActualInformation = new LocalString { Key = nameof(ActualInformation), DefaultValue = "Actual information", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// From here on, the entries are captions for computer and event fields, such as computer
        /// name, blocker type, event, host type and domain.
        /// </summary>
        public static readonly LocalString ComputerName = new LocalString { Key = nameof(ComputerName), DefaultValue = "Computer name", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString BehaviorBlockerType = new LocalString { Key = nameof(BehaviorBlockerType), DefaultValue = "Behavior blocker type", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Event = new LocalString { Key = nameof(Event), DefaultValue = "Event", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString HostType = new LocalString { Key = nameof(HostType), DefaultValue = "Host type", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Domain = new LocalString { Key = nameof(Domain), DefaultValue = "Domain", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// The key keeps the field spelling OperationSystem while the caption reads Operating
        /// system, so lookups must use OperationSystem.
        /// </summary>
        public static readonly LocalString OperationSystem = new LocalString { Key = nameof(OperationSystem), DefaultValue = "Operating system", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString MemberOfGroup = new LocalString { Key = nameof(MemberOfGroup), DefaultValue = "Member of group", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString LastUserGroup = new LocalString { Key = nameof(LastUserGroup), DefaultValue = "Last user group", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// The key is the short IP, while the caption is the longer IP address.
        /// </summary>
        public static readonly LocalString IP = new LocalString { Key = nameof(IP), DefaultValue = "IP address", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Date = new LocalString { Key = nameof(Date), DefaultValue = "Date", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString IssueType = new LocalString { Key = nameof(IssueType), DefaultValue = "Issue type", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString MalwareName = new LocalString { Key = nameof(MalwareName), DefaultValue = "Malware name", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// This is the only entry in the class whose key is a literal instead of nameof. It is
        /// looked up as Risk, not RiskLevel, so renaming this field leaves the key unchanged, and a
        /// search by the field name will not find it.
        /// </summary>
        public static readonly LocalString RiskLevel = new LocalString { Key = "Risk", DefaultValue = "Risk level", Section = nameof(ReportFilterConditionControl) };
        /// <summary>
        /// The remaining captions cover a computer's status fields: success, connection status,
        /// version, license and protection.
        /// </summary>
        public static readonly LocalString Success = new LocalString { Key = nameof(Success), DefaultValue = "Success", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString ConnectionStatus = new LocalString { Key = nameof(ConnectionStatus), DefaultValue = "Connection status", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Version = new LocalString { Key = nameof(Version), DefaultValue = "Version", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString License = new LocalString { Key = nameof(License), DefaultValue = "License", Section = nameof(ReportFilterConditionControl) };
        public static readonly LocalString Protection = new LocalString { Key = nameof(Protection), DefaultValue = "Protection", Section = nameof(ReportFilterConditionControl) };
    }
}

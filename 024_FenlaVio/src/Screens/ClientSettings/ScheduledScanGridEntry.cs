/*
 * Turns one ScheduledScanSettings into the image and the localized text shown in one grid row.
 * ProcessScan fills every display property from Scan: the scan type selects the label and image,
 * and the time-settings type selects how ScanAt, ScanTimeDescripton and Comments are built. All
 * text comes from _guiContext.Tools.GetString. ResetFields reruns ProcessScan, optionally on a new
 * settings object, and raises PropertyChanged so bound views refresh.
 */
namespace FenlaVio.Screens.ClientSettings
{
    using System.ComponentModel;
    using System.Drawing;

    using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
    using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;

    using FenlaVio.Context;

    using Localization;

    using Properties;

    public class ScheduledScanGridEntry : INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Placeholder that fills a weekday slot in the weekly description when that day is not
        /// selected.
        /// </summary>
        private const string MISSED_DAY_OF_WEEK = "-";

        #endregion

        #region Fields

        /// <summary>
        /// Source of every localized string used by ProcessScan.
        /// </summary>
        private readonly IGuiContext _guiContext;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The display properties are filled at once, so the row is complete as soon as it is
        /// constructed.
        /// </summary>
        public ScheduledScanGridEntry(IGuiContext guiContext, ScheduledScanSettings scheduledScanSettings)
        {
            this._guiContext = guiContext;
            this.Scan = scheduledScanSettings;
            this.ProcessScan();
        }

        #endregion

        #region Public Properties

        public ScheduledScanSettings Scan { get; protected set; }
        public bool IsEnabled { get; protected set; }
        public Image Image { get; protected set; }
        public string ScanType { get; protected set; }
        public string ScanAt { get; protected set; }
        public string ScanTimeDescripton { get; protected set; }
        public string Comments { get; protected set; }
        #endregion

        #region Methods

        /// <summary>
        /// The setters are protected, so this method and ResetFields are the only places in this
        /// class that assign the display properties.
        /// </summary>
        private void ProcessScan()
        {
            this.IsEnabled = this.Scan.IsEnabled;

            // The switch has no default branch: a scan type other than Quick, Custom or Malware
            // leaves ScanType and Image as they were, which is null on the first run.
            switch ((BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanType)this.Scan.ScanType)
            {
                case BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanType.Quick:
                    this.ScanType = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.QuickScanType);
                    this.Image = Resources.scan_quick;
                    break;
                case BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanType.Custom:
                    this.ScanType = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.CustomScanType);
                    this.Image = Resources.scan_cusom;
                    break;
                case BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanType.Malware:
                    this.ScanType = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.MalwareScanType);
                    this.Image = Resources.scan_smart;
                    break;
            }

            // TimeSettings is expected to be the subtype that matches TimeSettingsType. A type
            // with no case here leaves ScanAt, ScanTimeDescripton and Comments unchanged, apart
            // from the disabled override at the end.
            switch ((BranoMex.Entities.Communication.ComputerSettings.TimeSettings.TimeType)this.Scan.TimeSettingsType)
            {
                case BranoMex.Entities.Communication.ComputerSettings.TimeSettings.TimeType.Every:
                    var everySettings =
                    this.Scan.TimeSettings as BranoMex.Entities.Communication.ComputerSettings.TimeSettings.EveryTimeSettings;
                    // The interval hours and minutes fill EveryHoursFormat. The start and end
                    // times use the "t" short-time pattern of the current culture.
                    this.ScanAt = this._guiContext.Tools.GetString(
                        Localization.ScheduledScanGridEntry.EveryHoursFormat,
                        everySettings.IntervalHour,
                        everySettings.IntervalMin);
                    this.ScanTimeDescripton = this._guiContext.Tools.GetString(
                        Localization.ScheduledScanGridEntry.EveryFormat,
                        everySettings.IntervalStart.ToString("t"),
                        everySettings.IntervalEnd.ToString("t"));
                    this.Comments = string.Empty;
                    break;
                case BranoMex.Entities.Communication.ComputerSettings.TimeSettings.TimeType.OnceDay:
                    var onceDaySettings =
                    this.Scan.TimeSettings as BranoMex.Entities.Communication.ComputerSettings.TimeSettings.OnceDayTimeSettings;
                    this.ScanAt = onceDaySettings.RunAtTime.ToString("t");
                    string timeDescripton;

                    // The recur type is compared with the enum cast to int because RecurType is
                    // stored as an int.
                    if (onceDaySettings.RecurType == (int)RecurTimeType.Monthly)
                    {
                        var monthlySettings = onceDaySettings.RecurSettings as MonthlyRecurSettings;
                        timeDescripton = this._guiContext.Tools.GetString(
                            Localization.ScheduledScanGridEntry.EachMonthFormat,
                            monthlySettings.DayOfMonth);
                    }
                    else if (onceDaySettings.RecurType == (int)RecurTimeType.Weekly)
                    {
                        var weeklySettings = onceDaySettings.RecurSettings as WeeklyRecurSettings;
                        // WeekDays is read as DaysOfWeek flags. Each of the seven days is then
                        // tested separately.
                        var weeklyDay = (DaysOfWeek)weeklySettings.WeekDays;

                        // WeekFormat always receives seven arguments in Monday-to-Sunday order.
                        // For Monday|Friday, the arguments are the Monday label, four "-", the
                        // Friday label, "-" and "-" in the Saturday and Sunday slots.
                        timeDescripton = this._guiContext.Tools.GetString(
                            Localization.ScheduledScanGridEntry.WeekFormat,
                            weeklyDay.HasFlag(DaysOfWeek.Monday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Monday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Tuesday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Tuesday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Wednesday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Wednesday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Thursday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Thirthday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Friday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Friday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Saturday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Saturday)
                                : MISSED_DAY_OF_WEEK,
                            weeklyDay.HasFlag(DaysOfWeek.Sunday)
                                ? this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.Sunday)
                                : MISSED_DAY_OF_WEEK);
                    }
                    else
                    {
                        // Any recur type other than monthly or weekly is shown with
                        // EveryDayFormat.
                        timeDescripton = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.EveryDayFormat);
                    }

                    this.ScanTimeDescripton = timeDescripton;
                    this.Comments = string.Empty;
                    break;
                case BranoMex.Entities.Communication.ComputerSettings.TimeSettings.TimeType.After:
                    var afterActionSettings =
                    this.Scan.TimeSettings as BranoMex.Entities.Communication.ComputerSettings.TimeSettings.AfterActionTimeSettings;
                    string scanAt, comments;
                    // ActionType is an int and is compared against the AfterActionType values cast
                    // to int.
                    if (afterActionSettings.ActionType == (int)AfterActionType.ComputerStartup)
                    {
                        scanAt = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.AfterComputerStartup);
                        comments = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.ComputerStartupComment);
                    }
                    else if (afterActionSettings.ActionType == (int)AfterActionType.OnlineUpdate)
                    {
                        scanAt = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.AfterComputerUpdate);
                        comments = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.OnlineUpdateComment);
                    }
                    else
                    {
                        // Every action type other than startup or online update lands here. It
                        // overwrites the ScanType label set earlier with the USB drive label,
                        // while Image keeps the value chosen by the scan type.
                        this.ScanType = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.ScanUsbDriveType);

                        scanAt = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.AfterUsbInsertion);
                        comments = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.UsbInsertionComment);
                    }

                    this.ScanAt = scanAt;
                    this.ScanTimeDescripton = string.Empty;
                    this.Comments = comments;
                    break;
            }

            // Runs after the time switch, so a disabled scan always shows DisabledComment in place
            // of any comment set above.
            if (!this.Scan.IsEnabled)
            {
                this.Comments = this._guiContext.Tools.GetString(Localization.ScheduledScanGridEntry.DisabledComment);
            }
        }

        /// <summary>
        /// With null the current Scan is kept and only re-read, which suits settings that were
        /// changed in place.
        /// </summary>
        public void ResetFields(ScheduledScanSettings newScan = null)
        {
            if (newScan != null)
            {
                this.Scan = newScan;
            }

            this.ProcessScan();
            // Notifications are raised for Image, ScanType, ScanAt, ScanTimeDescripton and
            // Comments. IsEnabled and Scan are updated without one.
            OnPropertyChanged(nameof(this.Image));
            OnPropertyChanged(nameof(this.ScanType));
            OnPropertyChanged(nameof(this.ScanAt));
            OnPropertyChanged(nameof(this.ScanTimeDescripton));
            OnPropertyChanged(nameof(this.Comments));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the call does nothing.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}

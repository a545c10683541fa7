/*
 * Describes one scheduled scan: whether it is on, a Guid, time and scan type codes, and three
 * child groups for timing, scan parameters and advanced options. Its IsChanged combines its own
 * flag with those of the children and pushes any assignment down to them, so setting any property
 * marks the children changed too. The constructor writes its defaults straight into the fields, so
 * those assignments do not touch the change flags.
 */
using System;
using BranoMex.Common.Utility;
using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;
using BranoMex.Entities.Localization;


namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Serializable]
    public class ScheduledScanSettings : BaseGroupSettings, IManaged
    {
        private string _guid;
        private int _timeType;
        private bool _isEnabled;
        private int _scanType;

        private ScanParameters _scanParameters;
        private BaseTimeSettings _timeSettings;
        private AdvancedScanSettings _advancedScanSettings;
        
        public override bool IsChanged
        {
            get
            {
                // Reading or writing IsChanged needs TimeSettings, ScanParameters and
                // AdvancedSettings to be non-null, or a NullReferenceException results.
                return (base.IsChanged || (TimeSettings.IsChanged) || (ScanParameters.IsChanged) || AdvancedSettings.IsChanged);
            }

            set
            {
                base.IsChanged = value;
                // The chained assignment gives all three children the same value, so clearing the
                // flag here clears theirs as well.
                TimeSettings.IsChanged = ScanParameters.IsChanged = AdvancedSettings.IsChanged = value;

            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                _isEnabled = value;
                IsChanged = true;
            }
        }

        public string Guid
        {
            get
            {
                // The id is made on first read when the field is null or empty; assigning an empty
                // string yields a new id on the next read, and the setter does not raise
                // IsChanged.
                if (String.IsNullOrEmpty(_guid))
                {
                    _guid = System.Guid.NewGuid().ToString();
                }

                return _guid;
            }
            set { _guid = value; }
        }

        public int TimeSettingsType
        {
            get { return _timeType; }
            set
            {
                _timeType = value;
                IsChanged = true;
            }
        }

        public BaseTimeSettings TimeSettings
        {
            get { return _timeSettings; }
            set
            {
                // The new child is stored first, so the IsChanged = true that follows also marks
                // it as changed.
                _timeSettings = value;
                IsChanged = true;
            }
        }

        public int ScanType
        {
            get { return _scanType; }
            set
            {
                _scanType = value;
                IsChanged = true;
            }
        }

        public ScanParameters ScanParameters
        {
            get { return _scanParameters; }
            set
            {
                _scanParameters = value;
                IsChanged = true;
            }
        }

        public AdvancedScanSettings AdvancedSettings
        {
            get { return _advancedScanSettings; }
            set
            {
                _advancedScanSettings = value;
                IsChanged = true;
            }
        }
        
       
        /// <summary>
        /// Plain auto-property; setting it does not raise IsChanged.
        /// </summary>
        public bool IsManaged { get; set; }
        public ScheduledScanSettings()
        {
            _timeType = 1;
            _isEnabled = true;
            _scanType = 1;
            _scanParameters = new MalwareScanParameters();
            // The first run time is 17:00 local time on the day the object is built.
            _timeSettings = new OnceDayTimeSettings { RecurSettings = new WeeklyRecurSettings(), RecurType = 1, RunAtTime = DateTime.Now.Date.AddHours(17) };
            _advancedScanSettings = new AdvancedScanSettings
            {
                UpdateBeforeScan = true,
                ScanSilently = true,
                RunMissedScan = false,
                PerformanceMode = ScanPerformanceMode.HighestPriority,
                CompletionSettings = new ScanComletionSettings
                {
                    InfectionAction = (int) ScanInfectionActionType.ReportOnly,
                    ShutdownComputer = false
                }
            };
        }

    }
}

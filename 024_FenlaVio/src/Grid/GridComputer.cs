using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using BranoMex.Client;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.FriendlyProperties;
using FenlaVio.Grid.IssueResolver;

namespace FenlaVio.Grid
{
    /// <summary>
    /// One row of the computers grid: the server's AntimalwareProperties of a computer with its
    /// states as localized text. UpdateModel takes the next server copy and raises PropertyChanged
    /// for each column whose value changed.
    /// </summary>
    public class GridComputer : IGridComputer, INotifyPropertyChanged
    {
        /// <summary>
        /// Columns that the user can neither show nor filter on.
        /// </summary>
        public static readonly string[] HiddenColumns = { nameof(ID), nameof(EditedSettings), nameof(IsActiveJob) };

        private readonly IssueManager _issueManager;
        private readonly IGridLocalizer _localizer;
        private AntimalwareProperties _model;

        private int _id;
        private string _name;
        private string _ip;
        private string _domain;
        private string _operationSystem;
        private string _connectionStatus;
        private DateTime? _lastConnected;
        private string _version;
        private string _license;
        private string _protection;
        private string _surfProtection;
        private string _fileGuard;
        private string _behaviorBlocker;
        private DateTime? _lastUpdate;
        private DateTime? _lastScan;
        private DateTime? _lastMalwareDetection;
        private string _memberOfGroup;
        private string _lastUser;
        private string _lastUserGroup;
        private string _issues;
        private string _statusText;
        private bool _editedSettings;
        private int _infectionsLastDay;
        private int _infectionsLastWeek;
        private int _infectionsLastMonth;
        private bool _isActiveJob;

        public GridComputer(AntimalwareProperties model, IssueManager issueManager, IGridLocalizer localizer)
        {
            // Both must be set before UpdateModel, which uses the localizer and, through
            // GetIssueType, the issue manager.
            _issueManager = issueManager;
            _localizer = localizer;
            // No handler can be attached yet, so this first fill raises no visible
            // PropertyChanged.
            UpdateModel(model);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int ID { get => _id; set => Set(ref _id, value); }
        public string Name { get => _name; set => Set(ref _name, value); }
        public string IP { get => _ip; set => Set(ref _ip, value); }
        public string Domain { get => _domain; set => Set(ref _domain, value); }
        public string OperationSystem { get => _operationSystem; set => Set(ref _operationSystem, value); }
        public string ConnectionStatus { get => _connectionStatus; set => Set(ref _connectionStatus, value); }
        public DateTime? LastConnected { get => _lastConnected; set => Set(ref _lastConnected, value); }
        public string Version { get => _version; set => Set(ref _version, value); }
        public string License { get => _license; set => Set(ref _license, value); }
        public string Protection { get => _protection; set => Set(ref _protection, value); }
        public string SurfProtection { get => _surfProtection; set => Set(ref _surfProtection, value); }
        public string FileGuard { get => _fileGuard; set => Set(ref _fileGuard, value); }
        public string BehaviorBlocker { get => _behaviorBlocker; set => Set(ref _behaviorBlocker, value); }
        public DateTime? LastUpdate { get => _lastUpdate; set => Set(ref _lastUpdate, value); }
        public DateTime? LastScan { get => _lastScan; set => Set(ref _lastScan, value); }
        public DateTime? LastMalwareDetection { get => _lastMalwareDetection; set => Set(ref _lastMalwareDetection, value); }
        public string MemberOfGroup { get => _memberOfGroup; set => Set(ref _memberOfGroup, value); }
        public string LastUser { get => _lastUser; set => Set(ref _lastUser, value); }
        public string LastUserGroup { get => _lastUserGroup; set => Set(ref _lastUserGroup, value); }

        /// <summary>
        /// The description of the computer's most important issue; filters compare it with the
        /// localized names of IssueStatus.
        /// </summary>
        [EnumColumn(typeof(IssueStatus))]
        public string Issues { get => _issues; set => Set(ref _issues, value); }

        public string StatusText { get => _statusText; set => Set(ref _statusText, value); }
        public bool EditedSettings { get => _editedSettings; set => Set(ref _editedSettings, value); }
        public int InfectionsLastDay { get => _infectionsLastDay; set => Set(ref _infectionsLastDay, value); }
        public int InfectionsLastWeek { get => _infectionsLastWeek; set => Set(ref _infectionsLastWeek, value); }
        public int InfectionsLastMonth { get => _infectionsLastMonth; set => Set(ref _infectionsLastMonth, value); }

        /// <summary>
        /// True while a remote job runs on the computer; the row indicator then shows an animation.
        /// </summary>
        public bool IsActiveJob { get => _isActiveJob; set => Set(ref _isActiveJob, value); }

        public AntimalwareProperties GetModel()
        {
            // Returns the object last given to UpdateModel.
            return _model;
        }

        /// <summary>
        /// The issue object of the computer's reported issue type, or null when it has none.
        /// </summary>
        public Issue GetIssueType()
        {
            return _issueManager.CreateIssue(_model.Issues);
        }

        /// <summary>
        /// Takes the server's current copy of the computer; the texts are localized again.
        /// </summary>
        public void UpdateModel(AntimalwareProperties model)
        {
            // _model is replaced first because GetIssueType, called last, reads it.
            _model = model;
            ID = (int)model.ComputerId;
            Name = model.Name;
            IP = model.IP;
            Domain = model.Domain;
            OperationSystem = model.OperationSystem;
            // Connection and protection states are stored as localized text. The grid shows and
            // filters them in the current language, and a language change needs another
            // UpdateModel.
            ConnectionStatus = _localizer.GetTableString(model.Connection);
            LastConnected = model.LastConnected;
            Version = model.Version;
            License = model.License;
            Protection = _localizer.GetTableString(model.Protection);
            SurfProtection = _localizer.GetTableString(model.SurfProtection);
            FileGuard = _localizer.GetTableString(model.FileGuard);
            BehaviorBlocker = _localizer.GetTableString(model.BehaviorBlocker);
            LastUpdate = model.LastUpdate;
            LastScan = model.LastScan;
            LastMalwareDetection = model.LastMalwareDetection;
            MemberOfGroup = model.MemberOfGroup;
            LastUser = model.LastUser;
            LastUserGroup = model.LastUserGroup;
            StatusText = model.StatusText;
            // The column is named EditedSettings, while the model calls it SettingsChanged.
            EditedSettings = model.SettingsChanged;
            InfectionsLastDay = model.InfectionsLastDay;
            InfectionsLastWeek = model.InfectionsLastWeek;
            InfectionsLastMonth = model.InfectionsLastMonth;
            IsActiveJob = model.IsActiveJob;
            // Null when the computer has no issue, so the cell stays empty. It stays last because
            // it depends on the new _model.
            Issues = GetIssueType()?.GetIssueDescription();
        }

        /// <summary>
        /// Equals compares boxed values, so ints, bools, strings and DateTime? compare by value,
        /// and null equals null. An UpdateModel with unchanged data therefore raises no events.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }
            field = value;
            // propertyName is the calling property's name, which is also the column name the grid
            // listens for.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

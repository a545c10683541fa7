/*
 * Supplies the three built-in computer groups and their starting settings as expression factories.
 * The groups form a chain: FACTORY (id -10, parent -1), then Organization (id 0) under it, then
 * New computers (id -9) under Organization. Each settings factory pairs a group id with a
 * serialized settings string. FACTORY gets a fully populated set of values, while the other two
 * get an entry whose sections are all default-constructed. A separate public helper serializes a
 * blank entry of the internal settings type.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Communication.ComputerSettings.TimeSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Scan;

namespace BranoMex.Entities
{
  /// <summary>
  /// Members are expression trees rather than delegates, so a caller must compile them before
  /// invoking. Each invocation builds a fresh object.
  /// </summary>
  public class ComputerGroupDefaultSettingsAdapter
  {
    public readonly Expression<Func<ComputerGroup>> FactoryGroup;
    public readonly Expression<Func<ComputerGroup>> DefaultGroup;
    public readonly Expression<Func<ComputerGroup>> NewComputersGroup;

    public Expression<Func<ComputerGroupSettings>> FactoryGroupSettings { get; }
    public Expression<Func<ComputerGroupSettings>> DefaultGroupSettings { get; }
    public Expression<Func<ComputerGroupSettings>> NewComputersGroupSettings { get; }

    public ComputerGroupDefaultSettingsAdapter()
    {
      // The ids and parent ids must stay consistent with the settings below, which repeat -10, 0
      // and -9 as ComputerGroupId.
      FactoryGroup = () => new ComputerGroup { Name = "FACTORY", ComputerGroupId = -10, ParentComputerGroupId = -1, ParentGroupPosition = -1 };
      DefaultGroup = () => new ComputerGroup { Name = "Organization", ComputerGroupId = 0, ParentComputerGroupId = -10, ParentGroupPosition = 1 };
      NewComputersGroup = () => new ComputerGroup { Name = "New computers", ComputerGroupId = -9, ParentComputerGroupId = 0, ParentGroupPosition = 0 };

      // The settings builders and DateTime.Now sit inside the lambdas. They run each time a
      // compiled expression is invoked, not when the adapter is constructed, so Changed is the
      // local time of that call.
      FactoryGroupSettings = () => new ComputerGroupSettings { ComputerGroupId = -10, Data = GetFactorySettingsDataEntry(), Changed = DateTime.Now };
      DefaultGroupSettings = () => new ComputerGroupSettings { ComputerGroupId = 0, Data = GetEmptySettingsDataEntry(), Changed = DateTime.Now };
      // New computers currently receive the same empty entry as Organization, through
      // GeNewComputerSettingsDataEntry.
      NewComputersGroupSettings = () => new ComputerGroupSettings { ComputerGroupId = -9, Data = GeNewComputerSettingsDataEntry(), Changed = DateTime.Now };
    }

    /// <summary>
    /// Builds the complete factory entry and returns it as the string that
    /// ComputerGroupSettings.Data stores.
    /// </summary>
    private static string GetFactorySettingsDataEntry()
    {
      // Supplies the included and excluded extension lists for the scheduled scan further down.
      var fileExtensions = new ScanFileExtensionFilter(true);

      // Every section is set explicitly. Choices are stored as enum values cast to int, so
      // renumbering those enums would change what already-serialized entries mean.
      // ScanFilesSpecificExt is one semicolon-separated string of dotted extensions. The update
      // times use new DateTime(), which is 0001-01-01 00:00, as a time-of-day base. IntervalEnd is
      // that base plus 24 h minus 1 min, which gives 23:59 on the same day, with an interval of 1
      // hour 0 minutes. Both ports default to 8080, SMTP uses port 25, and credentials are empty
      // strings.
      var entry = new Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry
      {
        General = new GeneralSettings
        {
          EnableRealTime = true,
          EnableCaptchaProtection = true,
          ActiveSelfProtection = true,
          ActiveExplorerIntegration = true,
          ActiveWSCIntegration = true,
          QuarantianeRescanType = (int)AutomaticQuarantineRescanFrequencyType.Never,
          ActiveMemoryUsage = false,
          Language = "en-US",
        },
        Privacy = new PrivacySettings
        {
          SubmitCrashReports = true,
          SubmitDetectedMalware = true,
          SubmitHostRules = true,
          LookupReputation = true,
          AllowProgramGoodReputation = true,
          QuarantineProgramBadReputation = true
        },
        FileGuard = new Communication.ComputerSettings.EamSpecificSettings.FileGuardSettings
        {
          FileGuardActive = true,
          OnlyScanFilesSpecificExt = true,
          ScanFilesSpecificExt =
            ".asp;.bat;.cab;.cgi;.chm;.cla;.class;.cmd;.com;.cpl;.css;.dll;.doc;.docx;.elf;.exe;.hlp;.hta;.htm;.html;.ini;.jar;.jpe;.jpg;.jpeg;.js;.jse;.lnk;.ocx;.pdf;.php;.pif;.ppt;.pptx;.rar;.reg;.scr;.sh;.shs;.src;.sys;.txt;.vbs;.vxd;.wh;.wmf;.xls;.xlsx;.xpi;.zip",
          Pup = (int)PupDetectionType.ObscureAndIntoPup,
          ScanProtectionType = (int)ScanProtectionDetectionType.Disabled,
          AlertActionsType = (int)AlertActionsType.Block,
          WhiteList = new List<WhiteEntry>()
        },
        BehaviorBlocker = new Communication.ComputerSettings.BBSettings.BehaviorBlockerSettings
        {
          BehaviorBlockerActive = true,
          SuspisiosBehaviourActionType = (int)AlertActionsType.Block
        },
        SurfProtection = new SurfProtectionSettings
        {
          SurfProtectionActive = true,
          HostEntries = new List<SurfHost>(),
          MalwareHosts = (int)AlertActionsType.Block,
          PhishingHosts = (int)AlertActionsType.Block,
          PrivacyRisks = (int)ProtectionLevelType.Off,
          PupHosts = (int)AlertActionsType.Block,
        },
        AutomaticUpdates = new AutomaticUpdatesSettings
        {
          EnableAutomaticUpdates = true,
          RunAtType = (int)AutomaticUpdateScheduleType.RunOnce,
          RunAtTime = new DateTime(),
          IntervalHour = 1,
          IntervalMin = 0,
          IntervalStart = new DateTime(),
          IntervalEnd = new DateTime().AddHours(24).AddMinutes(-1),
        },
        UpdateSet = new Communication.ComputerSettings.EamSpecificSettings.UpdateSettingsExternal
        {
          UpdateFeedType = (int)UpdateFeedType.New,
          SimultaneousDownload = 5,
          DisableUpdateGameMode = true,
          UseProxy = false,
          Authentication = false,
          Server = string.Empty,
          Port = 8080,
          Username = string.Empty,
          Password = string.Empty,
          UseUserProxy = false,
          ProxyServer = string.Empty,
          ProxyPort = 8080,
          ProxyAuthRequired = false,
          ProxyUsername = string.Empty,
          ProxyPassword = string.Empty,
        },
        NotificationSettings = new Notifications
        {
          NewsNotification = true,
          UpdateNotification = true,
          SignatureUpdateNotification = true,
          RestartNotification = true,
          ApplicationRestart = false,
          Removable = true,
          RealTimeDetectionDelay = 10,
          RemoveDelay = 10,
          DisplayNewsNotification = 60,
          DisplayUpdateNotification = 10,
          DisplaySignatureUpdateNotification = 10,
          DisplayApplication = 20,
          DisableNotificationsGameMode = true,
          NotificationLocation = (int)NotificationLocationType.BottomRight,
          BrowserVerification = false,
        },
        PasswordSettings = new PasswordSettings
        {
          EnablePassword = false,
          Password = ""
        },
        ScheduledScans = new ScheduledScansSettings
        {
          ScheduledScans = new System.Collections.Generic.List<ScheduledScanSettings>()
          {
            new ScheduledScanSettings
            {
              // Exactly one scheduled scan is defined, and it is disabled: a quick scan at new
              // DateTime() plus 12 h, i.e. 12:00, on weekly recurrence with default
              // WeeklyRecurSettings.
              IsEnabled = false,
              ScanType = (int)ScanType.Quick,
              TimeSettingsType = (int)TimeType.OnceDay,
              TimeSettings = new OnceDayTimeSettings
              {
                RecurSettings = new WeeklyRecurSettings(),
                RecurType = (int)RecurTimeType.Weekly,
                RunAtTime = new DateTime().AddHours(12)
              },
              AdvancedSettings = new AdvancedScanSettings
              {
                UpdateBeforeScan = true,
                ScanSilently = false,
                RunMissedScan = false,
                CompletionSettings =
                  new ScanComletionSettings
                  {
                    InfectionAction = (int)(ScanInfectionActionType.ReportOnly),
                    ShutdownComputer = false
                  }
              },
              ScanParameters = new CustomScanParameters
              {
                ScanActiveRootkits = true,
                ScanActiveMalware = true,
                ScanMalwareTraces = true,
                ScanCompressedArchives = true,
                ScanNtfsDateStreams = true,
                IncludedExtensions = fileExtensions.SpecifiedExtensions,
                ExcludedExtensions = fileExtensions.ExceptExtensions,
              },
            }
          },
          DisableScansGameMode = true,
        },
        Enotification = new EmailNotificationInternal
        {
          SendEmail = false,
          EmailEventsList = EmailNotificationInternal.GetAllEmailEventsExceptAll(),
          SmtpAuthentication = false,
          SmtpServer = string.Empty,
          UserName = string.Empty,
          RecAdress = string.Empty,
          PassWord = string.Empty,
          SenderAdress = string.Empty,
          Port = 25,
          TlsMode = 0,
        }
      };

      // The type argument fixes the shape of the serialized output as the external
      // SettingsDataEntry.
      return entry.Serialize<Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry>();
    }

    /// <summary>
    /// Only forwards to the empty entry, so changing GetEmptySettingsDataEntry also changes what
    /// new computers get.
    /// </summary>
    private static string GeNewComputerSettingsDataEntry()
    {
      return GetEmptySettingsDataEntry();
    }

    /// <summary>
    /// Public and also used by the default-group factory. Every section is a default-constructed
    /// object rather than null, and default values come from each section's own constructor.
    /// </summary>
    public static string GetEmptySettingsDataEntry()
    {
      // The sections listed here match those of the factory entry, so the two entries differ only
      // in the values inside each section.
      var entry = new Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry
      {
        General = new GeneralSettings(),
        Privacy = new PrivacySettings(),
        FileGuard = new Communication.ComputerSettings.EamSpecificSettings.FileGuardSettings(),
        BehaviorBlocker = new Communication.ComputerSettings.BBSettings.BehaviorBlockerSettings(),
        SurfProtection = new SurfProtectionSettings(),
        AutomaticUpdates = new AutomaticUpdatesSettings(),
        UpdateSet = new Communication.ComputerSettings.EamSpecificSettings.UpdateSettingsExternal(),
        NotificationSettings = new Notifications(),
        PasswordSettings = new PasswordSettings(),
        ScheduledScans = new ScheduledScansSettings(),
        Enotification = new EmailNotificationInternal()
      };

      return entry.Serialize<Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry>();
    }

    /// <summary>
    /// Blank entry of the internal type, which the constructor never uses. It carries sections the
    /// external entry lacks, namely ExclusionSettings and ResellerSettingsInternal. It uses
    /// FileGuardSettings2 and UpdateSettingsInternal in place of the external file guard and update
    /// types, and sets no AutomaticUpdates.
    /// </summary>
    public static string GetEmptySettingsDataEntryInternal()
    {
      var entry = new SettingsDataEntryInternal
      {
        General = new GeneralSettings(),
        Privacy = new PrivacySettings(),
        FileGuard = new FileGuardSettings2(),
        BehaviorBlocker = new Communication.ComputerSettings.BBSettings.BehaviorBlockerSettings(),
        SurfProtection = new SurfProtectionSettings(),
        UpdateSet = new UpdateSettingsInternal(),
        NotificationSettings = new Notifications(),
        ExclusionSettings = new ExclusionSettings(),
        PasswordSettings = new PasswordSettings(),
        ScheduledScans = new ScheduledScansSettings(),
        Enotification = new EmailNotificationInternal(),
        ResellerSettings = new ResellerSettingsInternal()
      };

      // Serialized as SettingsDataEntryInternal, so the string follows the internal shape and is
      // not interchangeable with the external entries above.
      return entry.Serialize<SettingsDataEntryInternal>();
    }
  }
}

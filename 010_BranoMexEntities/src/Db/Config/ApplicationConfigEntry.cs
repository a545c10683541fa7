using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.Log.Enums;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Entity class with presaved instances
    /// 
    /// This entry is also used on client side for deserialization of server responses and there 
    /// is no static data in server responses.
    /// </summary>
    [DataContract]
    [TableName(Name = "ApplicationConfig")]
    public sealed class ApplicationConfigEntry : ConfigEntryEntity
    {
        /// <summary>
        /// Returns entry id represented by this instance
        /// </summary>
        /// <returns>Entry id represented be this instance</returns>
        public override long GetId()
        {
            // Pre-saved entries are built without an id, so they return 0 here; only rows read
            // back from the database carry a real identity value.
            return ApplicationConfigEntryId;
        }    
    
        /// <summary>
        /// Returns hashcode of this object.
        /// </summary>
        /// <returns>Hashcode of this entry</returns>
        public override int GetHashCode()
        {
            // Name.GetHashCode throws when Name is null, so every entry that is hashed must have a
            // name set. Equals is not overridden, so two entries with the same hash still compare
            // by reference.
            return ApplicationConfigEntryId.GetHashCode() ^ EntryTypeId.GetHashCode() ^ Name.GetHashCode();
        }
        
        /// <summary>
        /// Returns true if <see cref="EntryValue"/> value for this was encrypted before storing in db.
        /// </summary>
        /// <returns>Whether <see cref="EntryValue"/> is encrypted</returns>
        public override bool IsEncrypted()
        {
            // The decision rests only on EntryTypeId. A new credential or address entry stays in
            // plain text unless its type id is added to this list; the remote credential entries
            // are not in it.
            return
                ApplicationConfigEntry.Smtp.Password.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Smtp.ServerAddress.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Smtp.UserName.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Smtp.FromEmailAddress.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Proxy.Password.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Deploy.RemoteAdminPassword.EntryTypeId == EntryTypeId
                || ApplicationConfigEntry.Deploy.LocalAdminPassword.EntryTypeId == EntryTypeId
            ;
        }

        /// <summary>
        /// Converts DateTime to string to make it admissible for storing in database
        /// </summary>
        /// <param name="time">DateTime variable</param>
        /// <returns>String DateTime</returns>
        public static String DateTimeToString(DateTime time)
        {
            // ToBinary keeps the Kind bits together with the ticks, so a round trip through
            // StringToDateTime restores both. The value is written invariantly so it parses the
            // same under every culture.
            return Convert.ToString(time.ToBinary(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts string to DateTime. To parse string that is admissible for storing in database use the same method.
        /// </summary>
        /// <returns>Content of this entry</returns>
        public static DateTime StringToDateTime(string timeString)
        {
            // Convert.ToInt64 uses the current culture and throws FormatException on an empty or
            // non-numeric string. Only strings made by DateTimeToString are expected here.
            return DateTime.FromBinary(Convert.ToInt64(timeString));
        }


        /// <summary>
        /// Id stored in the database.
        /// Will be 0 if this entry is a project pre-saved one.
        /// </summary>
        [PrimaryKey]
        [NonUpdatable]
        [DataMember]
        [Identity]
        public long ApplicationConfigEntryId { get; set; }
        
        #region --------------------------------------------------------- PreSaved entries ---

        /// <summary>
        /// System global options group.
        /// </summary>
        public static class System
        {
            /// <summary>
            /// Each group ORs its own mask with a small index to form EntryTypeId. Indexes must
            /// stay below 0x400, or an id can collide with another group; for example 0x400 | 1
            /// gives 0x401.
            /// </summary>
            private const int MASK = 0x400;
            
            /// <summary>
            /// Maximum size Log DB can reach before prunning. Expressed in 10s of Kb.
            /// </summary>
            public static readonly ApplicationConfigEntry LogDbSize = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1, Name = "System.LogDbSize",
                EntryValue = 100.ToString(CultureInfo.InvariantCulture)
            };                
            
            /// <summary>
            /// Automatic backup interval for database
            /// </summary>
            public static readonly ApplicationConfigEntry DbBackupInterval = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "System.DbBackupInterval",
                EntryValue = ((int)new TimeSpan(1, 0, 0, 0).TotalDays).ToString(CultureInfo.InvariantCulture)
            };            
            
            /// <summary>
            /// Backup cleanup interval for database. Backups older then this limit will be deleted.
            /// </summary>
            public static readonly ApplicationConfigEntry KeepDbBackupDays = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "System.KeepDbBackupDays",
                EntryValue = ((int)new TimeSpan(30, 0, 0, 0).TotalDays).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Value that specifies how often should we check for updates
            /// and synchronize updates tables in local DB with server DB.
            /// This interval is expressed in minutes.
            /// TimeSpan is used to get value in DAYS.
            /// </summary>
            public static readonly ApplicationConfigEntry UpdateSyncPeriod = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "System.UpdateSyncPeriod",
                EntryValue = ((int)new TimeSpan(1, 0, 0, 0).TotalMinutes).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Determins if synchronization of updates should be started
            /// on application startup or this operation should be triggered
            /// by user.
            /// </summary>
            public static readonly ApplicationConfigEntry UpdateSyncAutostart = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 5,
                Name = "System.UpdateSyncAutostart",
                EntryValue = true.ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Value that specifies how often should we check for deployment
            /// and synchronize updates tables in local DB with server DB.
            /// This interval is expressed in minutes.
            /// TimeSpan is used to get value in DAYS.
            /// </summary>
            public static readonly ApplicationConfigEntry DeploySyncPeriod = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 6,
                Name = "System.DeploySyncPeriod",
                EntryValue = ((int)new TimeSpan(1, 0, 0, 0).TotalMinutes).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Determins if synchronization of deploy table should be started
            /// on application startup or this operation should be triggered
            /// by user.
            /// </summary>
            public static readonly ApplicationConfigEntry DeploySyncAutostart = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 7,
                Name = "System.DeploySyncAutostart",
                EntryValue = true.ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Value that specifies Enterprise key passed in a request header.
            /// </summary>
            public static readonly ApplicationConfigEntry EnterpriseKey = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 8,
                Name = "System.EntepriseKey",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Version url
            /// </summary>
            public static readonly ApplicationConfigEntry UpdateVersionUrl = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 9,
                Name = "System.UpdateVersionUrl",
                EntryValue = "https://update.vendor.example/enterprise/version/"
            };
            

            /// <summary>
            /// SessionLifeTime defines how long should a user be logged in, after periodic sync goes skyrocket.
            /// This interval is expressed in minutes.
            /// </summary>
            public static readonly ApplicationConfigEntry SessionLifeTime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 11,
                Name = "System.SessionLifeTime",
                EntryValue = ((int) new TimeSpan(0, 0, 0, 0, 0).TotalMinutes).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Value that specifies Up to date state timeout.
            /// This interval is expressed in hours.
            /// </summary>
            public static readonly ApplicationConfigEntry UptodateTimeout = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 12,
                Name = "System.UptodateTimeout",
                EntryValue = ((int)new TimeSpan(1, 0, 0, 0, 0).TotalHours).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Value that specifies how often grid should be updated with new values.
            /// This interval is expressed in seconds.
            /// </summary>
            public static readonly ApplicationConfigEntry GridUpdateInterval = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 13,
                Name = "System.GridUpdateInterval",
                EntryValue = "0"
            };            
            
            /// <summary>
            /// Default UserGroupId value
            /// </summary>
            public static readonly ApplicationConfigEntry DefaultUserGroupId = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 14,
                Name = "System.DefaultUserGroupId",
                EntryValue = (-1L).ToString()
            };

            /// <summary>
            /// Default ComputerGroupId value
            /// </summary>
            public static readonly ApplicationConfigEntry DefaultComputerGroupId =
                new ApplicationConfigEntry
                {
                    EntryTypeId = MASK | 15,
                    Name = "System.DefaultComputerGroupId",
                    EntryValue = (-1L).ToString()
                };

            /// <summary>
            /// Value that specifies how often grid status should be toggled
            /// to show 'Disappearing' time.
            /// This interval is expressed in seconds.
            /// </summary>
            public static readonly ApplicationConfigEntry GridUpdateStatusOnOffTime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 16,
                Name = "System.GridUpdateStatusOnOffTime",
                EntryValue = "5"
            };

            /// <summary>
            /// Value that determins whether to install server's software development version.
            /// If set to true and no dev version is aviable deploy will fail.
            /// </summary>
            public static readonly ApplicationConfigEntry InstallDevVersion = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 17,
                Name = "System.InstallDevVersion",
                EntryValue = false.ToString()
            };

            /// <summary>
            /// When this settings is set to true DbgView will receive debug output from client in addition to other receivers.
            /// This may severely reduce peformance of database and client machine as even trivial operations like notifications
            /// will produce debug output.
            /// </summary>
            public static readonly ApplicationConfigEntry EnableDebugOutput = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 18,
                Name = "System.EnableDebugOutput",
                EntryValue = false.ToString()
            };

            /// <summary>
            /// Application remebers version of Enterprise that's been shown to user along with timestamp when this version
            /// has appeared in the server. Timestamp is then used to plan notifications about new version of Enterprise.
            /// Since this value should be translatable between client instances it should be stored as core unit language independent
            /// data in a single format i.e. as a 64-bits of timestamp.
            /// 
            /// !!! Care should be taken when parsing mixed value stored here.
            /// </summary>
            public static readonly ApplicationConfigEntry EnterpriseVersionAvailableTimestamp = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 19,
                Name = "System.EnterpriseVersionAvailableTimestamp",
                EntryValue = string.Empty
            };
            
            /// <summary>
            /// Global setting wether ESA should check wether there's a new version available for it's server or not
            /// </summary>
            public static readonly ApplicationConfigEntry CheckEnterpriseUpdate = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 20,
                Name = "System.CheckEnterpriseUpdate",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// Global setting for what port the server accepts management connections on
            /// </summary>
            public static readonly ApplicationConfigEntry ServerManagementPort = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 21,
                Name = "System.ServerManagementPort",
                EntryValue = 31200.ToString()
            };
            
            /// <summary>
            /// Global setting for what port the server accepts connections to rest server on 
            /// </summary>
            public static readonly ApplicationConfigEntry ServerControlPort = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 22,
                Name = "System.ServerControlPort",
                EntryValue = 8082.ToString()
            };

            /// <summary>
            /// Defines how often the EAM installer should be synchronized.
            /// This interval is expressed in hours.
            /// </summary>
            public static readonly ApplicationConfigEntry EamInstallerSyncPeriod = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 23,
                Name = "System.EamInstallerSyncPeriod",
                EntryValue = ((int)new TimeSpan(0, 1, 0, 0, 0).TotalHours).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Timeout for license update
            /// </summary>
            public static readonly ApplicationConfigEntry LicenseUpdateTimeout = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 24,
                Name = "System.LicenseUpdateTimeout",
                EntryValue = ((int)1).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Timeout for waiting deplyment between start and end of deploy session
            /// </summary>
            public static readonly ApplicationConfigEntry DeployWaitTimeout = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 25,
                Name = "System.DeployWaitTimeout",
                EntryValue = ((int)15).ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Eam download feed (empty if disabled)
            /// </summary>
            public static readonly ApplicationConfigEntry EamDownloadFeed = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 26,
                Name = "System.EamDownloadFeed",
                EntryValue = string.Empty
            };

            /// <summary>
            /// EAM installer type
            /// </summary>
            public static readonly ApplicationConfigEntry EamInstallerType = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 27,
                Name = "System.EamInstallerType",
                EntryValue = Communication.ComputerSettings.EamSpecificSettings.EAMInstallerType.NoSignature.ToString()
            };
        }

        /// <summary>
        /// Email settings group.
        /// </summary>
        public static class Smtp
        {
            /// <summary>
            /// This mask is public while most other group masks are private. Index 1 gives type id
            /// 0x801.
            /// </summary>
            public const int MASK = 0x800;

            /// <summary>
            /// Smtp server address.
            /// </summary>
            public static readonly ApplicationConfigEntry ServerAddress = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "Smtp.ServerAddress",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Smtp server port.
            /// </summary>
            public static readonly ApplicationConfigEntry Port = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "Smtp.Port",
                EntryValue = 25.ToString()
            };

            /// <summary>
            /// Username to use on server.
            /// </summary>
            public static readonly ApplicationConfigEntry UserName = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "Smtp.UserName",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Password to use on server.
            /// </summary>
            public static readonly ApplicationConfigEntry Password = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "Smtp.Password",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Email address set as a sender for all messages
            /// </summary>
            public static readonly ApplicationConfigEntry FromEmailAddress = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 5,
                Name = "Smtp.FromEmailAddress",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Name set as a sender for all messages
            /// </summary>
            public static readonly ApplicationConfigEntry FromDisplayName = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 6,
                Name = "Smtp.FromDisplayName"
            };
            
            /// <summary>
            /// Message encoding used for message bodies
            /// </summary>
            public static readonly ApplicationConfigEntry MessageEncoding = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 7,
                Name = "Smtp.MessageEncoding",
                EntryValue = global::System.Text.Encoding.UTF8.HeaderName
            };
            /// <summary>
            /// Message content type for outgoing messages
            /// </summary>
            public static readonly ApplicationConfigEntry MessageContentType = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 8,
                Name = "Smtp.MessageContentType",
                EntryValue = "text/html"
            };

            /// <summary>
            /// Specifies wether login/password is required
            /// </summary>
            public static readonly ApplicationConfigEntry RequireAuthentication = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 9,
                Name = "Smtp.RequireAuthentication",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// Specifies in which TLS mode to use (Disabled, StartImplicit)
            /// </summary>
            public static readonly ApplicationConfigEntry TlsMode = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 10,
                Name = "Smtp.TlsMode",
                EntryValue = ((int)SmtpTlsMode.Disabled).ToString()
            };

            /// <summary>
            /// Holds a list of additional trusted certificate file paths
            /// Is semicolumn separated
            /// </summary>
            public static readonly ApplicationConfigEntry TrustedCerts = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 11,
                Name = "Smtp.TrustedCerts",
                EntryValue = string.Empty
            };  
        }

        /// <summary>
        /// Application setiings group.
        /// </summary>
        public static class Application
        {
            #region --------------------------------------------------------------------- Static methods ---

            /// <summary>
            /// Writes Left,Top,Right,Bottom with invariant digits, for example 20,30,20,30. Whoever
            /// reads the value must split it in this same order.
            /// </summary>
            private static string PaddingToString(Padding padding)
            {
                return string.Join(",", new string[]
            {
                padding.Left.ToString(CultureInfo.InvariantCulture), 
                padding.Top.ToString(CultureInfo.InvariantCulture),
                padding.Right.ToString(CultureInfo.InvariantCulture),
                padding.Bottom.ToString(CultureInfo.InvariantCulture),
            });
            }

            #endregion

            /// <summary>
            /// 0xC00 equals 0x800 | 0x400, so only the low bits tell this group apart. Indexes here
            /// jump to 21 and 29, and any index must stay below 0x400.
            /// </summary>
            private const int MASK = 0xC00;

            /// <summary>
            /// Path to template file with logo and footer for PDF report generation
            /// </summary>
            public static readonly ApplicationConfigEntry PdfReportTemplatePath = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 0x1,
                Name = "Application.PdfReportTemplatePath",
                EntryValue = "Template.pdf"
            };

            /// <summary>
            /// Margins to apply to contents of template before placing actual content onto a page
            /// </summary>
            public static readonly ApplicationConfigEntry PdfReportTemplateMargins = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 0x2,
                Name = "Application.PdfReportTemplateMargins",
                EntryValue = PaddingToString(new Padding(20, 30, 20, 30))
            };
            
            /// <summary>
            /// Specifies whether Application run first time
            /// </summary>
            public static readonly ApplicationConfigEntry FirstRun = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 0x3,
                Name = "Application.FirstRun",
                EntryValue = false.ToString(CultureInfo.InvariantCulture)
            };


            /// <summary>
            /// Specifies whether using throttler.
            /// </summary>
            public static readonly ApplicationConfigEntry UseThrottler = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 0x4,
                Name = "Application.UseThrottler",
                EntryValue = false.ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Specifies filters selected by user
            /// </summary>
            public static readonly ApplicationConfigEntry Filters = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 21,
                Name = "Application.Filters",
                EntryValue = "",
                
            };

            /// <summary>
            /// Specifies report filters selected by user
            /// </summary>
            public static readonly ApplicationConfigEntry ReportFilters = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 29,
                Name = "Application.ReportFilters",
                EntryValue = string.Empty
            };
        }

        /// <summary>
        /// Http proxy settings group.
        /// </summary>
        public static class Proxy
        {
            /// <summary>
            /// Entries in this group use "Application." name prefixes, but their type ids come from
            /// this mask, not from the Application mask.
            /// </summary>
            private const int MASK = 0x1000;
            
            /// <summary>
            /// Proxy address.
            /// </summary>
            public static readonly ApplicationConfigEntry Address = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "Application.ProxyAddress",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Proxy username.
            /// </summary>
            public static readonly ApplicationConfigEntry Username = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "Application.ProxyUsername",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Proxy password.
            /// </summary>
            public static readonly ApplicationConfigEntry Password = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "Application.ProxyPassword",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Whether http proxy should be used.
            /// </summary>
            public static readonly ApplicationConfigEntry IsUsed = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "Application.ProxyIsUsed",
                EntryValue = false.ToString(CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Settings for checking updates
        /// </summary>
        public static class Update
        {
            /// <summary>
            /// Index 4 is left unused in this group, and LicenseKey takes index 5.
            /// </summary>
            public const int MASK = 0x1400;

            /// <summary>
            /// Schedule time to check updates. Contains whole DateTime in binary format.
            /// </summary>
            public static readonly ApplicationConfigEntry CheckScheduledTime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "Update.CheckScheduledTime",
                EntryValue = DateTimeToString(DateTime.MinValue)
            };

            /// <summary>
            /// Time of last check or DateTime.MinValue if no checks has been made yet. 
            /// Contains whole DateTime in binary format.
            /// </summary>
            public static readonly ApplicationConfigEntry LastChecktime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "Update.LastCheckTime",
                EntryValue = DateTimeToString(DateTime.MinValue)
            };

            /// <summary>
            /// Period between checks in days. Application does not check for updates if period is zero.
            /// </summary>
            public static readonly ApplicationConfigEntry CheckPeriodDays = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "Update.CheckPeriodDays",
                EntryValue = 1.ToString()
            };  
   
          /// <summary>
            /// License key.
            /// </summary>
            public static readonly ApplicationConfigEntry LicenseKey = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 5,
                Name = "Update.LicenseKey",
                EntryValue = string.Empty
            };
        }

        /// <summary>
        /// Settings for checking deployment
        /// </summary>
        public static class Deploy
        {
            /// <summary>
            /// Index 3 is left unused in this group. Indexes 5 and 7 are passwords and are listed
            /// in ApplicationConfigEntry.IsEncrypted.
            /// </summary>
            private const int MASK = 0x1800;
            
            /// <summary>
            /// Schedule time to check updates. Contains whole DateTime in binary format.
            /// </summary>
            public static readonly ApplicationConfigEntry CheckScheduledTime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "Deploy.CheckScheduledTime",
                EntryValue = DateTimeToString(DateTime.MinValue)
            };

            /// <summary>
            /// Time of last check or DateTime.MinValue if no checks has been made yet. 
            /// Contains whole DateTime in binary format.
            /// </summary>
            public static readonly ApplicationConfigEntry LastChecktime = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "Deploy.LastCheckTime",
                EntryValue = DateTimeToString(DateTime.MinValue)
            };            

            /// <summary>
            /// Username used to acquire shared folder resource using SMB.
            /// </summary>
            public static readonly ApplicationConfigEntry RemoteAdminUsername = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "Deploy.RemoteAdminUsername",
                EntryValue = string.Empty
            }; 
   
            /// <summary>
            /// Password used to acquire shared folder resource using SMB.
            /// </summary>
            public static readonly ApplicationConfigEntry RemoteAdminPassword = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 5,
                Name = "Deploy.RemoteAdminPassword",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Username used to acquire shared folder resource using SMB.
            /// </summary>
            public static readonly ApplicationConfigEntry LocalAdminUsername = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 6,
                Name = "Deploy.LocalAdminUsername",
                EntryValue = string.Empty
            }; 
   
            /// <summary>
            /// Password used to acquire shared folder resource using SMB.
            /// </summary>
            public static readonly ApplicationConfigEntry LocalAdminPassword = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 7,
                Name = "Deploy.LocalAdminPassword",
                EntryValue = string.Empty
            };

            /// <summary>
            /// Specifies whether to use the same password for remore and local computers
            /// </summary>
            public static readonly ApplicationConfigEntry LocalAsRemote = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 8,
                Name = "Deploy.LocasAsRemote",
                EntryValue = false.ToString()
            };

            /// <summary>
            /// The default is empty. Any code that reads this value must handle an empty string.
            /// </summary>
            public static readonly ApplicationConfigEntry ExternalServerAddress = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 9,
                Name = "Deploy.ExternalServerAddress",
                EntryValue = string.Empty
            };

            /// <summary>
            /// The stored name reads "ExternalServerProt". It is the key as written and has to be
            /// matched exactly. The default is empty, so the value cannot be parsed as a number
            /// until it has been set.
            /// </summary>
            public static readonly ApplicationConfigEntry ExternalServerPort = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 10,
                Name = "Deploy.ExternalServerProt",
                EntryValue = string.Empty
            };  
        }

        /// <summary>
        /// Remote credentials
        /// </summary>
        public static class RemoteCredentials
        {
            /// <summary>
            /// These credentials are not listed in IsEncrypted, so this class does not ask for them
            /// to be encrypted.
            /// </summary>
            private const int MASK = 0x1C00;

            /// <summary>
            /// Username to be used when monitoring remote machines.
            /// This value is saved in ESA's config file in encrypted form.
            /// </summary>
            public static readonly ApplicationConfigEntry RemoteUsername = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "RemoteCredentials.RemoteUsername",
                EntryValue = string.Empty
            };            
            
            /// <summary>
            /// Password to be used when monitoring remote machines.
            /// This value is saved in ESA's config file in encrypted form.
            /// </summary>
            public static readonly ApplicationConfigEntry RemoteUserPassword = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "RemoteCredentials.RemoteUserPassword",
                EntryValue = string.Empty
            };
        }

        /// <summary>
        /// Performance values for the scan engine. The values 0 are the defaults and are kept as
        /// strings.
        /// </summary>
        public static class ScanPerformanceSettings
        {
            /// <summary>
            /// Index 1 of this group gives type id 0x2001.
            /// </summary>
            private const int MASK = 0x2000;

            /// <summary>
            /// Number of threads
            /// </summary>
            public static readonly ApplicationConfigEntry NumberOfThreads = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "ScanPerformanceSettings.NumberOfThreads",
                EntryValue = "0"
            };

            /// <summary>
            /// Number of processors
            /// </summary>
            public static readonly ApplicationConfigEntry NumberOfProcessors = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "ScanPerformanceSettings.NumberOfProcessors",
                EntryValue = "0"
            };
            
            /// <summary>
            /// Use cache when scaning
            /// </summary>
            public static readonly ApplicationConfigEntry UseCache = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "ScanPerformanceSettings.UseCache",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// Specified the priority of scan thread(s)
            /// </summary>
            public static readonly ApplicationConfigEntry ThreadPriority = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "ScanPerformanceSettings.ThreadPriority",
                EntryValue = "0"
            };
        }

        /// <summary>
        /// Settings of what to do after completion of scan
        /// </summary>
        public static class ScanEndSettings
        {
            /// <summary>
            /// ReportOnly defaults to true and the other actions default to false.
            /// </summary>
            private const int MASK = 0x2400;

            /// <summary>
            /// Do nothing except reporting
            /// </summary>
            public static readonly ApplicationConfigEntry ReportOnly = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "ScanEndSettings.ReportOnly",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// Qurantine objects detected as malware / pup
            /// </summary>
            public static readonly ApplicationConfigEntry QuarantineDetectedObjects = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "ScanEndSettings.QuarantineDetectedObjects",
                EntryValue = false.ToString()
            };

            /// <summary>
            /// Shut down PC on sucessfull completion
            /// </summary>
            public static readonly ApplicationConfigEntry ShutdownPC = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "ScanEndSettings.ShutdownPC",
                EntryValue = false.ToString()
            };

            /// <summary>
            /// Deletes objects detected as malware. The default is false.
            /// </summary>
            public static readonly ApplicationConfigEntry DeleteDetectedObjects = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "ScanEndSettings.DeleteDetectedObjects",
                EntryValue = false.ToString()
            };
        }

        /// <summary>
        /// General scan settings
        /// </summary>
        public static class ScanSettings
        {
            /// <summary>
            /// Index 1 of this group gives type id 0x2801.
            /// </summary>
            private const int MASK = 0x2800;

            /// <summary>
            /// Custom parameters passed to scan module/guard
            /// </summary>
            public static readonly ApplicationConfigEntry CustomScanParameters = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "ScanSettings.CustomScanParameters",
                EntryValue = string.Empty
            };

            /// <summary>
            /// File extension filter
            /// </summary>
            public static readonly ApplicationConfigEntry FileExtensionFilter = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "ScanSettings.FileExtensionFilter",
                EntryValue = string.Empty
            };
        }

        /// <summary>
        /// Settings for automatic emails
        /// </summary>
        public static class AutomaticEmails
        {
            /// <summary>
            /// 0x2c00 is the same value as 0x2C00, written in lower case.
            /// </summary>
            private const int MASK = 0x2c00;

            /// <summary>
            /// If true emails will be sent after a deploy
            /// </summary>
            public static readonly ApplicationConfigEntry EnableForDeploy = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "AutomaticEmails.EnableForDeploy",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// If true emails will be sent after a scan has completed
            /// </summary>
            public static readonly ApplicationConfigEntry EnableForScan = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "AutomaticEmails.EnableForScan",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// If true emails will be sent after a license change
            /// </summary>
            public static readonly ApplicationConfigEntry EnableForLicenseChange = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "AutomaticEmails.EnableForLicenseChange",
                EntryValue = true.ToString()
            };

            /// <summary>
            /// If true emails will be sent after a license has expired
            /// </summary>
            public static readonly ApplicationConfigEntry EnableForLicenseExpire = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 4,
                Name = "AutomaticEmails.EnableForLicenseExpire",
                EntryValue = true.ToString()
            };

        }

        /// <summary>
        /// Scanner settings
        /// </summary>
        public static class ScannerSettings
        {
            /// <summary>
            /// The defaults here are enum names produced by ToString, so they have to be parsed
            /// back by name, not by number.
            /// </summary>
            private const int MASK = 0x3000;

            /// <summary>
            /// Activates detecting PUPs
            /// </summary>
            public static readonly ApplicationConfigEntry DetectPUPs = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 1,
                Name = "ScannerSettings.DetectPUPs",
                EntryValue = true.ToString()
            };            
            
            /// <summary>
            /// Specifies scan priority
            /// </summary>
            public static readonly ApplicationConfigEntry Performance = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 2,
                Name = "ScannerSettings.Performance",
                EntryValue = BranoMex.Entities.Communication.ComputerSettings.ScanSettings.ScanPerformanceMode.HighestPriority.ToString()
            };

            /// <summary>
            /// Specifies action taken on scan completion
            /// </summary>
            public static readonly ApplicationConfigEntry OnScanCompletion = new ApplicationConfigEntry
            {
                EntryTypeId = MASK | 3,
                Name = "ScannerSettings.OnScanCompletion",
                EntryValue = BranoMex.Entities.Communication.ComputerSettings.ScanSettings.OnScanCompletionMode.ReportOnly.ToString()
            };
        }
        
        #endregion
    }
}

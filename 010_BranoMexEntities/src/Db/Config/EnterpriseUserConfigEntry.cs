using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using BranoMex.Common;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.Log.Enums;
using BranoMex.Interop;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Entity class with presaved instances
    /// </summary>
    [DataContract]
    [TableName(Name = "EnterpriseUserConfigs")]
    public sealed class EnterpriseUserConfigEntry : ConfigEntryEntity
    {
        /// <summary>
        /// Returns entry id represented by this instance
        /// </summary>
        /// <returns>Entry id represented be this instance</returns>
        public override long GetId()
        {
            return EnterpriseUserConfigEntryId;
        }

        /// <summary>
        /// Returns true if <see cref="ConfigEntryEntity.EntryValue"/> value for this was encrypted before storing in db.
        /// </summary>
        /// <returns>Whether <see cref="ConfigEntryEntity.EntryValue"/> is encrypted</returns>
        public override bool IsEncrypted()
        {
            // The check uses the EntryTypeId declared with new in this class. Code that reads the
            // entry through ConfigEntryEntity sees the base property instead, which stays at 0.
            return EntryTypeId == EnterpriseUserConfigEntry.System.EMail.EntryTypeId;
        }

        /// <summary>
        /// Id stored in the database.
        /// Will be 0 if this entry is a project pre-saved one.
        /// </summary>
        [PrimaryKey, NonUpdatable, DataMember, Identity]
        public long EnterpriseUserConfigEntryId { get; set; }

        /// <summary>
        /// Type of this entry, values are selected/updated/deleted by it
        /// </summary>
        [NonUpdatable, DataMember]
        public new long EntryTypeId { get; set; }

        /// <summary>
        /// Id of the user this entry belongs to
        /// </summary>
        [DataMember]
        public long EnterpriseUserId { get; set; }

        #region --------------------------------------------------------- PreSaved entries ---

        /// <summary>
        /// System global options group.
        /// </summary>
        public static class System
        {
            /// <summary>
            /// These ids can equal ApplicationConfigEntry.Smtp ids, for example 0x801. They live in
            /// a different table, so the overlap does not clash.
            /// </summary>
            private const int Mask = 0x800;

            /// <summary>
            /// User password encrypted acording to current logon mode
            /// </summary>
            public static readonly EnterpriseUserConfigEntry Password = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x1, Name = "System.Password",
                EntryValue = new Password("admin").Hash
            };

            /// <summary>
            /// Enterprise user email address
            /// </summary>
            public static readonly EnterpriseUserConfigEntry EMail = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x2, Name = "System.EMail", EntryValue = ""
            };

            /// <summary>
            /// Password expire timeout
            /// Time in DAYS after password should be changed.
            /// It is recomended that this setting is set to 3/4 of real timeout. 
            /// Password expiration should issue a warning to user nearing expiration
            /// and a warning to the admin when it has expired at once.
            /// </summary>
            public static readonly EnterpriseUserConfigEntry PasswordExpireTimeout = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x3,
                Name = "System.PasswordExpireTimeout",
                EntryValue = new TimeSpan(30, 0, 0, 0).TotalDays.ToString(CultureInfo.InvariantCulture)
            };

            /// <summary>
            /// Default language
            /// </summary>
            public static readonly EnterpriseUserConfigEntry Language = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x4,
                Name = "System.Language",
                EntryValue = "en-us"
            };

            /// <summary>
            /// Whether Enterprise should use Active Directory for user authentications
            /// </summary>
            public static readonly EnterpriseUserConfigEntry UseActiveDirectory = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x5,
                Name = "System.UseActiveDirectory",
                EntryValue = true.ToString(CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Per-user scan lists. The entry names begin with "Smtp.Scan.", and that prefix is part of
        /// the stored key.
        /// </summary>
        public static class Scan
        {
            /// <summary>
            /// Entries in ExcludeList and IncludeList are separated by this character, so a login
            /// that contains '|' would be split into two entries.
            /// </summary>
            public const char ListDelimiter = '|';
            
            /// <summary>
            /// 0xC00 has the same value as ApplicationConfigEntry.Application's mask, but these
            /// entries are kept in a different table.
            /// </summary>
            private const int Mask = 0xC00;

            /// <summary>
            /// List of exclusions for auto-import (login names as a file system exclusions)
            /// </summary>
            public static readonly EnterpriseUserConfigEntry ExcludeList = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x1,
                Name = "Smtp.Scan.ExcludeList",
                EntryValue = string.Empty
            };            
            
            /// <summary>
            /// List of inclusions for auto-import (login names as a file system inclusions) 
            /// </summary>
            public static readonly EnterpriseUserConfigEntry IncludeList = new EnterpriseUserConfigEntry
            {
                EntryTypeId = Mask | 0x2,
                Name = "Smtp.Scan.IncludeList",
                EntryValue = string.Empty
            };
        }

        #endregion
    }
}

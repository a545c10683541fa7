/*
 * Describes one saved backup as a serializable data contract: the UTC time it was taken, the
 * version of this assembly when it was written, the source file and a list of per-database
 * entries. Create is the only public way to build one; otherwise instances come from
 * deserialization.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
  [DataContract, SuppressMessage("ReSharper", "InconsistentNaming")]
  public sealed class BackupInfo
  {
    /// <summary>
    /// Do not change this! Suffixes were created based on this format!
    /// </summary>
    public const string DateTimeFormat = "yyyy-MM-dd_hh-mm-ss";
    public const string BackupInfoFileName = "backup.info";

    /// <summary>
    /// Serialized even though readonly, because the serializer sets fields directly. DbBackups
    /// hands out this same list, so callers add entries to it rather than replace it.
    /// </summary>
    [DataMember]
    [SuppressMessage("ReSharper", "FieldCanBeMadeReadOnly.Local")]
    private readonly List<DbInfo> _dbBackups;

    /// <summary>
    /// Private, so code outside the class must go through Create, which stamps the time and
    /// version.
    /// </summary>
    private BackupInfo()
    {
      _dbBackups = new List<DbInfo>();
    }

    public override string ToString()
    {
      return string.Format("Version: {0}, Saved {1}", Version, Time);
    }

    /// <summary>
    /// Creates backup information
    /// </summary>
    /// <param name="time">Create time should be local round UTC</param>
    /// <returns></returns>
    public static BackupInfo Create(DateTime time)
    {
      // Checked only in debug builds; a release build stores whatever Kind it is given.
      Debug.Assert(time.Kind == DateTimeKind.Utc);

      var backupInfo = new BackupInfo();
      backupInfo.Time = time;
      backupInfo.Version = typeof(BackupInfo).Assembly.GetName().Version.ToString();

      return backupInfo;
    }

    [DataMember]
    public DateTime Time { get; set; }

    [DataMember]
    public string Version { get; set; }

    public List<DbInfo> DbBackups {
      get { return _dbBackups; }
    }

    [DataMember]
    public string OriginalFile { get; set; }
  }
}

/*
 * Declares one static read-only LocalString per column heading. Each is built with an object
 * initializer that sets Key, DefaultValue and Section. Every Key repeats its field name, and every
 * Section is typeof(ColumnsControl).Name, which evaluates to "ColumnsControl", so all twenty-five
 * entries fall in one section. No field refers to another, so the order in which the static
 * initializer creates them has no effect on the values.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
  public static class ColumnsControl {
    /// <summary>
    /// Keys are written out as string literals rather than taken from nameof, so renaming a field
    /// leaves its Key string as it was. To rename an entry fully, change both the field and the
    /// Key.
    /// </summary>
    public static readonly LocalString Id = new LocalString {
      Key = "Id",
      DefaultValue = "ID",
      Section = typeof(ColumnsControl).Name
    };

    /// <summary>
    /// Inside this class the bare identifier Name means this static field.
    /// typeof(ColumnsControl).Name, however, reads System.Type.Name, so the Section below is still
    /// the class name and not this entry.
    /// </summary>
    public static readonly LocalString Name = new LocalString {
      Key = "Name",
      DefaultValue = "Computer name",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Ip = new LocalString {
      Key = "Ip",
      DefaultValue = "IP",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Domain = new LocalString {
      Key = "Domain",
      DefaultValue = "Domain",
      Section = typeof(ColumnsControl).Name
    };

    /// <summary>
    /// Key and wording are set separately and need not match. This Key is the long form while
    /// DefaultValue is the abbreviation "OS"; ConnectionStatus likewise shows "Managed",
    /// LastMalwareDetection "Last alert", MemberOfGroup "Computer policy" and LastUserGroup "User
    /// permissions".
    /// </summary>
    public static readonly LocalString OperationSystem = new LocalString {
      Key = "OperationSystem",
      DefaultValue = "OS",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString ConnectionStatus = new LocalString {
      Key = "ConnectionStatus",
      DefaultValue = "Managed",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastConnected = new LocalString {
      Key = "LastConnected",
      DefaultValue = "Last connected",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Version = new LocalString {
      Key = "Version",
      DefaultValue = "Version",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString License = new LocalString {
      Key = "License",
      DefaultValue = "License",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Protection = new LocalString {
      Key = "Protection",
      DefaultValue = "Protection",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString SurfProtection = new LocalString {
      Key = "SurfProtection",
      DefaultValue = "Surf Protection",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString FileGuard = new LocalString {
      Key = "FileGuard",
      DefaultValue = "File Guard",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString BehaviorBlocker = new LocalString {
      Key = "BehaviorBlocker",
      DefaultValue = "Behavior Blocker",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastUpdate = new LocalString {
      Key = "LastUpdate",
      DefaultValue = "Last update",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastScan = new LocalString {
      Key = "LastScan",
      DefaultValue = "Last scan",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastMalwareDetection = new LocalString {
      Key = "LastMalwareDetection",
      DefaultValue = "Last alert",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString MemberOfGroup = new LocalString {
      Key = "MemberOfGroup",
      DefaultValue = "Computer policy",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastUser = new LocalString {
      Key = "LastUser",
      DefaultValue = "Last user",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString LastUserGroup = new LocalString {
      Key = "LastUserGroup",
      DefaultValue = "User permissions",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString StatusText = new LocalString {
      Key = "StatusText",
      DefaultValue = "Status",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Issues = new LocalString {
      Key = "Issues",
      DefaultValue = "Issues",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString Edited = new LocalString {
      Key = "Edited",
      DefaultValue = "Edited",
      Section = typeof(ColumnsControl).Name
    };

    /// <summary>
    /// The three Infections entries differ only in the window named in their text: 24h, 7 days and
    /// 30 days. Their keys say Day, Week and Month, so the exact span shown lives only in
    /// DefaultValue.
    /// </summary>
    public static readonly LocalString InfectionsLastDay = new LocalString {
      Key = "InfectionsLastDay",
      DefaultValue = "Findings in the last 24h",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString InfectionsLastWeek = new LocalString {
      Key = "InfectionsLastWeek",
      DefaultValue = "Findings in last 7 days",
      Section = typeof(ColumnsControl).Name
    };

    public static readonly LocalString InfectionsLastMonth = new LocalString {
      Key = "InfectionsLastMonth",
      DefaultValue = "Findings in last 30 days",
      Section = typeof(ColumnsControl).Name
    };
  }
}

using BranoMex.Entities;

namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
    /// Migration point that only records its version and overrides no step, so it makes no change
    /// to the schema or the data.
    /// </summary>
    public class Point_1_0_58_0_AddHideLORDEMEXMakerSetting : SystemMigrationPoint
    {
        public Point_1_0_58_0_AddHideLORDEMEXMakerSetting()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.58.0",
                       "Add a new customer care setting for \"Hide Emergency Kit Maker\"."
                       ))
        {
        }
    }
}

using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;
using BranoMex.Entities;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Base super class for all config entities.
    /// </summary>
    [DataContract]
    [TableDbName(DbName = DbName.Config)]
    public abstract class ConfigEntity: Entity
    {
        #region --------------------------------------------------------------------------- Constructors ---

        /// <summary>
        /// Default empty constructor.
        /// </summary>
        protected ConfigEntity()
        {
        }

        #endregion
    }
}

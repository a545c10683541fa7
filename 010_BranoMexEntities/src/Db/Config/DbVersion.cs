/*
 * Maps the DbVersion table of the Config database onto a sealed DbVersionEntity.
 */
using System.Runtime.Serialization;
using BranoMex.Entities.Db.Log.Enums;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Entity class with presaved instances
    /// </summary>
    [DataContract]
    [TableName(Name = "DbVersion")]
    [TableDbName(DbName = DbName.Config)]
    public sealed class DbVersion : DbVersionEntity
    {
        public override long GetId()
        {
            // Every instance reports -1, since no stored key is read.
            return -1L;
        }
    }
}

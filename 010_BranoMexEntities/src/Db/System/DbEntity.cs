/*
 * Maps a row of the DbEntities table that pairs a database name with a table name.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName("DbEntities")]
    public sealed class DbEntity : SystemEntity
    {
        public override long GetId()
        {
            return DbEntityId;
        }

        /// <summary>
        /// Primary key without Identity, so the id must be set before insert.
        /// </summary>
        [DataMember]
        [PrimaryKey, NonUpdatable]
        public long DbEntityId { get; set; }

        [DataMember]
        public DbName DbName { get; set; }

        [DataMember]
        public string TableName { get; set; }
    }
}

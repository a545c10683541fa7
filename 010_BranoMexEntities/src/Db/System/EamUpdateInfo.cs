/*
 * Maps an EamUpdates row with a generated key, a start time and a nullable result.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "EamUpdates")]
    public sealed class EamUpdateInfo : ReportEntity
    {
        [PrimaryKey]
        [NonUpdatable]
        [Identity]
        [DataMember]
        public long EamUpdateId { get; set; }

        [DataMember]
        public DateTime Started { get; set; }

        [DataMember]
        public bool? Success { get; set; }

        public override long GetId()
        {
            return EamUpdateId;
        }

        /// <summary>
        /// Formats ActionTime and Success; a Success with no value prints as empty text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Date of update - {0}, result of update - {1}", ActionTime, Success);
        }
    }
}

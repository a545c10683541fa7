/*
 * Maps a BlockedHosts row with a host Name and an int Event, reading the inherited Type as
 * BlockedHostType and Event as MalwareEvent.
 */
using System.Runtime.Serialization;
using BranoMex.Interop;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "BlockedHosts")]
    public sealed class BlockedHost : InfectionEntity
    {
        /// <summary>
        /// Database-generated key, never written on update, and returned by GetId.
        /// </summary>
        [PrimaryKey]
        [NonUpdatable]
        [Identity]
        [DataMember]
        public long BlockedHostId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Event { get; set; }

        /// <summary>
        /// Read-only view of Type that the mapper ignores.
        /// </summary>
        [MapIgnore]
        public BlockedHostType BlockedHostType
        {
            get { return GetEnumValue<BlockedHostType>(Type); }
        }

        [MapIgnore]
        public MalwareEvent MalwareEvent
        {
            get { return GetEnumValue<MalwareEvent>(Event); }
            set { Event = (int)value; }
        }

        /// <summary>
        /// Prints Name and both enum values separated by dashes, then Data in brackets.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} - {1} - {2}. [{3}]", Name, BlockedHostType, MalwareEvent, Data);
        }

        public override long GetId()
        {
            return BlockedHostId;
        }
    }
}

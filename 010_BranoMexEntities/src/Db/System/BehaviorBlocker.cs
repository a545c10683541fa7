/*
 * Maps a BehaviorBlockers row, adding a generated key and an int Event to the inherited fields and
 * exposing Type and Event as enums.
 */
using System.Runtime.Serialization;
using BranoMex.Interop;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "BehaviorBlockers")]
    public sealed class BehaviorBlocker : InfectionEntity
    {
        /// <summary>
        /// Generated by the database and excluded from updates; GetId returns it.
        /// </summary>
        [PrimaryKey]
        [NonUpdatable]
        [Identity]
        [DataMember]
        public long BehaviorBlockerId { get; set; }

        [DataMember]
        public int Event { get; set; }
        
        [MapIgnore]
        public BehaviorBlockerType BehaviorBlockerType
        {
            get { return GetEnumValue<BehaviorBlockerType>(Type); }
        }

        /// <summary>
        /// Not a column; the setter stores the enum as its int so Event stays the mapped value.
        /// </summary>
        [MapIgnore]
        public MalwareEvent MalwareEvent
        {
            get { return GetEnumValue<MalwareEvent>(Event); }
            set { Event = (int) value; }
        }

        public override string ToString()
        {
            return string.Format("Type: {0}, Event: {1}. [{2}]", BehaviorBlockerType, MalwareEvent, Data);
        }

        public override long GetId()
        {
            return BehaviorBlockerId;
        }
    }
}

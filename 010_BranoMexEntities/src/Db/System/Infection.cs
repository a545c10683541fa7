/*
 * Maps a row of the Infections table and adds typed views of its stored values: InfectionType
 * converts the inherited Type field and RiskLevel converts Risk, both through the base class's
 * GetEnumValue and both kept out of the mapping. ToString joins name, type, risk and the inherited
 * Data for display, and IsBehaviorBlockerInfection spots records whose UID equals the
 * BehaviorBlockerId marker.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Interop;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;


namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "Infections")]
    public sealed class Infection : InfectionEntity
    {
        /// <summary>
        /// UID value that marks a record as coming from the behavior blocker, as checked by
        /// IsBehaviorBlockerInfection.
        /// </summary>
        public const string BehaviorBlockerId = "Malware ID";

        [PrimaryKey]
        [NonUpdatable]
        [Identity]
        [DataMember]
        public long InfectionId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int Risk { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        [DataMember]
        public bool IsQuarantined { get; set; }

        [DataMember]
        public string UID { get; set; }

        /// <summary>
        /// MapIgnore keeps this computed property from being read or written as a column; it is
        /// rebuilt from Type on each read.
        /// </summary>
        [MapIgnore]
        public InfectionType7 InfectionType
        {
            get { return GetEnumValue< InfectionType7 >( Type ); }
        }

        [MapIgnore]
        public Risk RiskLevel
        {
            // Risk is already an int, so the cast only picks the int form of GetEnumValue.
            get { return GetEnumValue< Risk >( (int) Risk ); }
        }

        public override string ToString()
        {
            // E.g. a Name of "X" gives "X - <type> - <risk>. [<data>]", with each enum printed by
            // its own ToString.
            return string.Format("{0} - {1} - {2}. [{3}]", Name, InfectionType, RiskLevel, Data);
        }

        public override long GetId()
        {
            return InfectionId;
        }

        public bool IsBehaviorBlockerInfection()
        {
            // Compares case-insensitively with the invariant culture, so "malware id" also
            // matches; a null UID sorts before the constant and yields false.
            return string.Compare( UID, BehaviorBlockerId, StringComparison.InvariantCultureIgnoreCase ) == 0;
        }
    }
}

/*
 * Base for report records kept in the System database, holding Data, User and an int Type;
 * GetEnumValue casts a stored int to an enum without checking it is defined, so an unnamed value
 * prints as its number.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableDbName(DbName = DbName.System)]
    public abstract class InfectionEntity : ReportEntity
    {
        [DataMember]
        public string Data { get; set; }

        [DataMember]
        public string User { get; set; }

        [DataMember]
        public int Type { get; set; }

        protected TEnum GetEnumValue<TEnum>(int value) where TEnum : struct
        {
            return (TEnum)Enum.ToObject(typeof(TEnum), value);
        }
    }
}

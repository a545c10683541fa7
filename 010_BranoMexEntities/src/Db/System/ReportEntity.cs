/*
 * Base for report rows stored in the System database: each ties a HostJob and a ReportComputer to
 * an optional action time. ActionTimeValue gives callers a non-null time by falling back to the
 * current time.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;


namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableDbName( DbName = DbName.System )]
    public abstract class ReportEntity : SystemEntity
    {
        [DataMember]
        [Reference(typeof(HostJob))]
        public long HostJobId { get; set; }

        [DataMember]
        [Reference( typeof( ReportComputer ) )]
        public long ComputerId { get; set; }

        /// <summary>
        /// Nullable, so a stored row may have no action time at all.
        /// </summary>
        [DataMember]
        public DateTime? ActionTime { get; set; }

        /// <summary>
        /// Neither mapped to a column nor written by XmlSerializer, since its value is computed on
        /// each read.
        /// </summary>
        [MapIgnore]
        [XmlIgnore]
        public DateTime ActionTimeValue
        {
            // The fallback is local time and is read anew on each access, so two reads of a null
            // ActionTime give different values.
            get { return ActionTime ?? DateTime.Now; }
        }
    }
}

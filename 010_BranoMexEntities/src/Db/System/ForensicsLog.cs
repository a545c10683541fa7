/*
 * Maps one forensics event for a reported computer to the ForensicsLog table. An optional Computer
 * object can be attached through SetComputer.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Interop;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName("ForensicsLog")]
    public sealed class ForensicsLog : SystemEntity
    {
        /// <summary>
        /// The key is generated by the database on insert.
        /// </summary>
        [DataMember]
        [PrimaryKey, Identity]
        public long ForensicsLogId { get; set; }

        /// <summary>
        /// Holds the id of a ReportComputer row, not of the attached Computer.
        /// </summary>
        [DataMember]
        [Reference(typeof(ReportComputer))]
        public long ReportComputerId { get; set; }

        [DataMember]
        public ForensicsLogType Type { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public ForensicsComponent Component { get; set; }

        [DataMember]
        public ForensicsAction Action { get; set; }

        [DataMember]
        public string Details { get; set; }

        /// <summary>
        /// MapIgnore keeps this out of table mapping while DataMember still serializes it; the
        /// private setter leaves SetComputer as the only writer.
        /// </summary>
        [MapIgnore, DataMember]
        public Computer Computer { get; private set; }

        public void SetComputer(Computer computer)
        {
            Computer = computer;
        }

        public override long GetId()
        {
            return ForensicsLogId;
        }
    }
}

/*
 * Maps a row of the Notifications table, which holds a notification in serialized string form
 * beside its NotificationType, the time it was added, the time of its last send attempt and of its
 * last successful send.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Entities.NotificationReportSettings;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;


namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "Notifications")]
    public class Notification : SystemEntity
    {
        /// <summary>
        /// No constructor presets this key, so a new instance starts at 0 rather than the -1 many
        /// sibling entities use.
        /// </summary>
        [PrimaryKey]
        [Identity]
        [DataMember]
        public long NotificationId { get; set; }

        [DataMember]
        public NotificationType NotificationType { get; set; }

        [DataMember]
        public string SerializedNotification { get; set; }

        [DataMember]
        public DateTime LastSendTime { get; set; }

        [DataMember]
        public DateTime LastSendSuccessTime { get; set; }

        [DataMember]
        public DateTime AddedTime { get; set; }

        public override long GetId()
        {
            return NotificationId;
        }
    }
}

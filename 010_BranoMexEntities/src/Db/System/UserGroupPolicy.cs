/*
 * Database record that grants or denies one rule to one user group and records when it changed;
 * the nullable Allowed gives a third, unset state besides true and false.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "UserGroupPolicies")]
    public sealed class UserGroupPolicy : SystemEntity
    {
        public UserGroupPolicy()
        {
            // A new instance starts with key -1 rather than 0, and GetId returns that until a key
            // is assigned.
            UserGroupPolicyId = -1;
        }

        public override long GetId()
        {
            return UserGroupPolicyId;
        }

        [Identity]
        [PrimaryKey]
        [DataMember]
        public long UserGroupPolicyId { get; set; }

        [DataMember]
        [Reference(typeof(Rule))]
        public long RuleId { get; set; }

        [DataMember]
        [Reference(typeof(UserGroup))]
        public long UserGroupId { get; set; }

        [DataMember]
        public bool? Allowed { get; set; }

        [DataMember]
        public DateTime Changed { get; set; }
    }
}

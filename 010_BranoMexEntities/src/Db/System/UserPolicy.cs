/*
 * Database record pairing one rule with one user and a nullable Allowed flag, so the setting can
 * be true, false or left unset.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
    [DataContract]
    [TableName(Name = "UserPolicies")]
    public sealed class UserPolicy : SystemEntity
    {
        public UserPolicy()
        {
            // The key starts at -1 instead of 0, and GetId returns it until a key is assigned.
            UserPolicyId = -1;
        }

        public override long GetId()
        {
            return UserPolicyId;
        }

        [Identity]
        [PrimaryKey]
        [DataMember]
        public long UserPolicyId { get; set; }

        [DataMember]
        [Reference(typeof(Rule))]
        public long RuleId { get; set; }

        [DataMember]
        [Reference(typeof(User))]
        public long UserId { get; set; }

        [DataMember]
        public bool? Allowed { get; set; }
    }
}

using System.Runtime.Serialization;
using BranoMex.Entities.Db.Log.Enums;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Entity class with presaved instances
    /// </summary>
    [DataContract]
    [TableName(Name = "EnterpriseUsers")]
    public sealed class EnterpriseUser : ConfigEntity
    {
        /// <summary>
        /// Returns User Id represented by this instance
        /// </summary>
        /// <returns>User id represented be this instance</returns>
        public override long GetId()
        {
            // Entries built in code keep the default id of 0 until they are stored.
            return EnterpriseUserId;
        }

        /// <summary>
        /// Id stored in the database.
        /// Will be 0 if this entry is a project pre-saved one.
        /// </summary>
        [PrimaryKey, NonUpdatable, DataMember, Identity]
        public long EnterpriseUserId { get; set; }        
        
        /// <summary>
        /// User login name
        /// </summary>
        [DataMember]
        public string Login { get; set; }
        /// <summary>
        /// Uppercased User login name
        /// </summary>
        [DataMember]
        public string UpperCasedLogin { get; set; }
    }
}

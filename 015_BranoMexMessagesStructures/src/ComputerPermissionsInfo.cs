/*
 * Lists named allow/deny PolicyItem entries together with an access level.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Messages.Structures
{
    [Serializable]
    [XmlRoot("ComputerPermissionsInfo")]
    public class ComputerPermissionsInfo
    {
        /// <summary>
        /// Items starts as an empty list, so a new instance never has a null list, although a
        /// caller can still assign null.
        /// </summary>
        public ComputerPermissionsInfo()
        {
            Items = new List<PolicyItem>();
        }

        public List<PolicyItem> Items { get; set; }
        public UserGroupAccessLevelType Level { get; set; }
    }
}

/*
 * Maps a row of the UserGroupSettings table, tying an optional access level to a UserGroup with
 * the time it changed. Browsable(false) hides the key, the group id and the time from property
 * grids, so only Level shows, with a localized name and description and a combo-box editor.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;


namespace BranoMex.Entities.Db.System
{    
	[DataContract]
    [TableName(Name = "UserGroupSettings")]
	public class UserGroupSettings : SystemEntity
	{
	    public UserGroupSettings()
		{
			// -1 marks settings not yet stored; UserGroupId stays 0 until assigned.
			UserGroupSettingsId = -1;
		}

	    public override long GetId()
	    {
	        return UserGroupSettingsId;
	    }

		[PrimaryKey]
		[Identity]
        [DataMember]
        [Browsable( false )]
        public long UserGroupSettingsId { get; set; }

        [Browsable( false )]
        [DataMember]
        [Reference(typeof(UserGroup))]
        public long UserGroupId { get; set; }

		[DataMember]
        [DisplayNameLocalized( typeof(Localization.UserGroupSettings ), "Level" )]
        [DescriptionLocalized( typeof(Localization.UserGroupSettings  ), "LevelDescription" )]
		[EditorControl( EditorType.ComboEdit )]
		public UserGroupAccessLevelType? Level { get; set; }       	

		[Browsable( false )]
		[DataMember]
		public DateTime Changed { get; set; }
      
	}
}

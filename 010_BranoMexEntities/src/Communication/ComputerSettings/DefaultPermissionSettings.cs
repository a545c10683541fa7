/*
 * Holds two optional group access levels: one default for admins and one for users.
 */
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	public class DefaultPermissionSettings : BaseGroupSettings
	{
		public UserGroupAccessLevelType? DefaultForAdmins { get; set; }
		public UserGroupAccessLevelType? DefaultForUsers { get; set; }
	}
}

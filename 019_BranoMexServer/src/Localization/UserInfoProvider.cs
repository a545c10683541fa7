/*
 * Holds user and user group texts under Section "UserInfoProvider": a missing-group error, a
 * numbered default group name, an invalid-name error and a duplicate-user error whose {0} takes
 * the user name in quotes.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class UserInfoProvider
	{
		public static readonly LocalString UserGroupNotFound = new LocalString { Key = "UserGroupNotFound", DefaultValue = "Specified user group was not found.", Section = typeof(UserInfoProvider).Name };
		public static readonly LocalString DefaultNewUserGroupName = new LocalString { Key = "DefaultNewUserGroupName", DefaultValue = "New group {0}", Section = typeof(UserInfoProvider).Name };
		public static readonly LocalString UserNameIncorrect = new LocalString { Key = "UserNameIncorrect", DefaultValue = "User name is not valid.", Section = typeof(UserInfoProvider).Name };
		public static readonly LocalString UserExist = new LocalString { Key = "UserExist", DefaultValue = "User with name = '{0}' was already added. ", Section = typeof(UserInfoProvider).Name };
	}
}

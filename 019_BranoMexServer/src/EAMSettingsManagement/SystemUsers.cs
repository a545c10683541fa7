using BranoMex.Entities.Db.System;

namespace BranoMex.Server.EAMSettingsManagement
{
    /// <summary>
    /// Ids of the built-in user groups whose permission levels become the default permissions in
    /// the settings sent to the computers; read from the groups' definitions in UserGroup.
    /// </summary>
    public static class SystemUsers
    {
        public static readonly long AdministratorsGroup = UserGroup.Administrators.Compile()().UserGroupId;

        public static readonly long UsersGroup = UserGroup.Users.Compile()().UserGroupId;
    }
}

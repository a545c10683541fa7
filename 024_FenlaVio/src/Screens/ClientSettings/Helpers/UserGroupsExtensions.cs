using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;

namespace FenlaVio.Screens.ClientSettings
{
    internal static class UserGroupsExtensions
    {
        /// <summary>
        /// All user groups of the server (GetUserGroups without a user).
        /// </summary>
        public static List<UserGroup> GetUserGroups(this IGuiContext context)
        {
            return Extensions.GetUserGroups(null)(context);
        }
    }
}

/*
 * Adapter over a user-group settings object, passed unchanged to the base adapter as its original
 * settings.
 */
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.ClientSettings
{
    public class UserGroupSettingsAdapter : BaseSettingsAdapter<UserGroupSettings>
    {
        public UserGroupSettingsAdapter(UserGroupSettings originalDataEntry) : base(originalDataEntry)
        {
        }
    }
}

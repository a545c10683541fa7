using BranoMex.Entities.Db.System;
using BranoMex.GroupsHierarchy;
using Xunit;

namespace Ralnetro.Tests.GroupsHierarchy
{
    public class GroupItemTests
    {
        /// <summary>
        /// Setting a group's own value to null hands the setting back to the parent group.
        /// </summary>
        [Fact]
        public void SettingToNullMakesItInheritedAgain()
        {
            var item = new NewUserGroupItem(2, 1, new UserGroupSettings { Level = UserGroupAccessLevelType.ReadOnly }, new UserGroupSettings());

            item.SetNewOriginalSetting("Level", null);

            Assert.True(item.InheritedSettings("Level"));
        }
    }
}

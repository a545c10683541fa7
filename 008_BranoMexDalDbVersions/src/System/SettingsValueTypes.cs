// Types that only the migrations name and no other folder declares, in the namespaces the
// migrations import: values once stored in the computer group settings, and the default group ids.

namespace BranoMex.Entities.Communication.ComputerSettings.BBSettings
{
    /// <summary>
    /// Behaviour blocker answers to suspicious behaviour, as Point_1_0_51 reads and writes them.
    /// </summary>
    public enum BBActionType
    {
        AlertUserToDeny,
        AlertUserToAllow
    }
}

namespace BranoMex.Entities.Communication.ComputerSettings.BehaviorBlockerSettings
{
    /// <summary>
    /// Behaviour blocker answers to suspicious behaviour, as Point_1_0_57 maps them.
    /// </summary>
    public enum BBSuspicousBehaviourActionType
    {
        ShowYesNoDialog,
        ShowAllowBlockDialog,
        NewShowAllowBlockDialog,
        BlockWithoutUserPrompt,
        BlockOnlyWithoutUserPrompt
    }
}

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    /// <summary>
    /// The behaviour blocker answer Point_1_0_26 sets on every group.
    /// </summary>
    public enum BreachAction
    {
        Block
    }
}

namespace BranoMex.Entities.Communication.ComputerSettings.FGSettings
{
    /// <summary>
    /// File guard scan protection levels; a value below ScanProtectionFast is the plain level.
    /// </summary>
    public enum FGActionType
    {
        ScanProtection,
        ScanProtectionFast
    }
}

namespace BranoMex.Entities.Produce
{
    /// <summary>
    /// Ids of the default user and computer groups (UserGroup.DefaultGroup and
    /// ComputerGroupDefaultSettingsAdapter.DefaultGroup).
    /// </summary>
    public static class ProductionDefaultGroupIds
    {
        public const long DefaultUserGroupId = 0;
        public const long DefaultComputerGroupId = 0;
    }
}

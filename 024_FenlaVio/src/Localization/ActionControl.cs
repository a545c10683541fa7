using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Texts of the policies page: its group caption and the computer and user tabs.
    /// </summary>
    public static class ActionControl
    {
        public static readonly LocalString Actions = new LocalString { Key = "Actions", DefaultValue = "Actions", Section = typeof(ActionControl).Name };
        public static readonly LocalString ComputersTab = new LocalString { Key = "ComputersTab", DefaultValue = "Computers", Section = typeof(ActionControl).Name };
        public static readonly LocalString UsersTab = new LocalString { Key = "UsersTab", DefaultValue = "Users", Section = typeof(ActionControl).Name };
    }
}

/*
 * Declares the webhook settings dialog's texts as static LocalString fields: form labels, table
 * column headers, authentication type names, buttons and a delete confirmation. Each field's Key
 * equals its field name, and its Section is typeof(WebhookScreen).Name. Renaming the class
 * therefore changes the section under which every entry is filed.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class WebhookScreen
    {
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Configure webhooks", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString AuthType = new LocalString { Key = "AuthType", DefaultValue = "Authentication:", Section = typeof(WebhookScreen).Name };

        /// <summary>
        /// Form labels end with a colon ("Name:", "URL:"), while the HookTable column headers below
        /// have none. The same word is therefore stored twice under different Keys.
        /// </summary>
        public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "Name:", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString Url = new LocalString { Key = "Url", DefaultValue = "URL:", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString User = new LocalString { Key = "User", DefaultValue = "User:", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString Password = new LocalString { Key = "Password", DefaultValue = "Password:", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString ApiKey = new LocalString { Key = "ApiKey", DefaultValue = "ApiKey:", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString Note =
            new LocalString { Key = "Note", DefaultValue = "Note: Selected URL will be chosen as primary URL for notification", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString HookTableName = new LocalString { Key = "HookTableName", DefaultValue = "Name", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString HookTableUrl = new LocalString { Key = "HookTableUrl", DefaultValue = "URL", Section = typeof(WebhookScreen).Name };

        /// <summary>
        /// This column header's default is "AuthType", written as one word, while the form label
        /// AuthType reads "Authentication:".
        /// </summary>
        public static readonly LocalString HookTableType = new LocalString { Key = "HookTableType", DefaultValue = "AuthType", Section = typeof(WebhookScreen).Name };

        /// <summary>
        /// NoneType, BasicType and ApiKeyType name three authentication kinds: None, Basic and API
        /// Key.
        /// </summary>
        public static readonly LocalString NoneType = new LocalString { Key = "NoneType", DefaultValue = "None", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString BasicType = new LocalString { Key = "BasicType", DefaultValue = "Basic", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString ApiKeyType = new LocalString { Key = "ApiKeyType", DefaultValue = "API Key", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString AddButton = new LocalString { Key = "AddButton", DefaultValue = "Add", Section = typeof(WebhookScreen).Name };

        /// <summary>
        /// The confirmation text says that notifications using the selected webhooks are deleted as
        /// well. This class only holds that text; no deletion happens here.
        /// </summary>
        public static readonly LocalString DeleteQuestion =
            new LocalString { Key = "DeleteQuestion", DefaultValue = "Are you sure that you want to delete selected webhooks? All notifications which use the selected webhooks will be deleted automatically", Section = typeof(WebhookScreen).Name };

        public static readonly LocalString TestConnection = new LocalString { Key = "TestConnection", DefaultValue = "Test connection", Section = typeof(WebhookScreen).Name };
    }
}

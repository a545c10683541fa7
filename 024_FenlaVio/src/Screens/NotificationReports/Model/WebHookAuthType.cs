namespace FenlaVio.Screens.NotificationReports.Model
{
    /// <summary>
    /// The kind of authentication a webhook uses, chosen in the webhooks screen: None is a
    /// SimpleWebhook, Basic a BasicAuthWebhook, ApiKey an ApiKeyWebhook.
    /// </summary>
    public enum WebHookAuthType
    {
        None,
        Basic,
        ApiKey
    }
}

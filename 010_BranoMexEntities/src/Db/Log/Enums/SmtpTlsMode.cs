namespace BranoMex.Entities.Db.Log.Enums
{
    /// <summary>
    /// The number stored in Smtp.TlsMode: the mail sender reads 0 as automatic, 1 as implicit, 2 as
    /// explicit and 3 as no TLS.
    /// </summary>
    public enum SmtpTlsMode
    {
        Disabled = 3
    }
}

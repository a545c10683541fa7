/*
 * Numbers the mail content formats: HTML is 1, PDF is 2.
 */
namespace BranoMex.Entities.Db.Config
{
    public enum MailContentType
    {
        Html = 1,
        Pdf = 2,
    }
}

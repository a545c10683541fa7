/*
 * Base for infection mail builders; the subclass passes the media type, which the constructor
 * stores in MailBase.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using BranoMex.Entities.Db.System;

    public abstract class AbstractInfectionMailBuilder : MailBuilder
    {
        protected AbstractInfectionMailBuilder(ServerTools tools, string mediaType)
            : base(tools)
        {
            AddMediaType(mediaType);
        }
    }
}

/*
 * Extension method that maps a detection entity to its writer by runtime type: Infection,
 * BehaviorBlocker or BlockedHost.
 */
namespace BranoMex.Contracts.Server.Mails.StreamWriters
{
    using System;

    using BranoMex.Entities.Db.System;

    public static class BaseWriterFactory
    {
        public static BaseWriter CreateInfectionEntityWriter(
            this InfectionEntity infectionEntity,
            IApplicationTools tools,
            string computerName)
        {
            if (infectionEntity is Infection)
            {
                return new InfectionWriter(tools, infectionEntity, computerName);
            }

            if (infectionEntity is BehaviorBlocker)
            {
                return new BehaviorBlockerWriter(tools, infectionEntity, computerName);
            }

            if (infectionEntity is BlockedHost)
            {
                return new BlockedHostWriter(tools, infectionEntity, computerName);
            }

            // Any other type, or a null entity, throws ArgumentOutOfRangeException, because the
            // "is" checks are false for null.
            throw new ArgumentOutOfRangeException(nameof(infectionEntity));
        }
    }
}

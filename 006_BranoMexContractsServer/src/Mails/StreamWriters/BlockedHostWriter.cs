/*
 * Writes the details of a blocked host as localized lines: host name, type, detecting module,
 * action, machine, user and timestamp. Unlike the other two writers, it writes no location line.
 */
namespace BranoMex.Contracts.Server.Mails.StreamWriters
{
    using System.IO;
    using System.Net;

    using BranoMex.Contracts.Localization;
    using BranoMex.Entities.Db.System;

    public class BlockedHostWriter : BaseWriter
    {
        private readonly BlockedHost blockedHost;

        public BlockedHostWriter(IApplicationTools tools, InfectionEntity infectionEntity, string computerName)
            : base(tools, computerName)
        {
            // The cast throws InvalidCastException for any other entity; BaseWriterFactory only
            // passes a BlockedHost here.
            this.blockedHost = (BlockedHost)infectionEntity;
        }

        public override string GetName()
        {
            // Dots become "[dot]", so "example.com" turns into "example[dot]com". The same form is
            // used in the title and the body.
            return blockedHost.Name.Replace(".", "[dot]");
        }

        public override void Write(StreamWriter writer)
        {
            // The dots are replaced before HTML encoding, so the encoded text also contains
            // "[dot]".
            writer.WriteLine(
                Tools.GetString(
                    Localizer.DetectedObjectEmailEntry,
                    WebUtility.HtmlEncode(this.blockedHost.Name.Replace(".", "[dot]"))));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.InfectionTypeEmailEntry,
                    this.ReportHelper.GetLocalizedBlockedHostType(this.blockedHost.Type)));
            // The detecting module is always SurfProtection for this writer.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.DetectedEmailEntryEmailEntry,
                    this.ReportHelper.GetLocalizedString(AntimalwareModuleType.SurfProtection)));
            // The action is localized from the entity's Event value.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.PerformedActionEmailEntry,
                    this.ReportHelper.GetLocalizedMalwareEvent(this.blockedHost.Event)));
            writer.WriteLine(Tools.GetString(Localizer.MachineEmailEntry, WebUtility.HtmlEncode(this.ComputerName)));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.UserEmailEntry,
                    WebUtility.HtmlEncode(this.ReportHelper.GetUser(this.blockedHost.User))));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.TimestampEmailEntry,
                    this.ReportHelper.GetDate(this.blockedHost.ActionTime)));
        }
    }
}

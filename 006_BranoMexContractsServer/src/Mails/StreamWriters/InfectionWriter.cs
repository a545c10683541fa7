/*
 * Writes the details of a file infection as localized lines: name, location, type, risk level,
 * detecting module, action taken, machine, user and timestamp. The name, location, computer name
 * and user are HTML-encoded for the HTML body.
 */
namespace BranoMex.Contracts.Server.Mails.StreamWriters
{
    using System.IO;
    using System.Net;

    using BranoMex.Contracts.Localization;
    using BranoMex.Entities.Db.System;

    public class InfectionWriter : BaseWriter
    {
        private readonly Infection infection;

        public InfectionWriter(IApplicationTools tools, InfectionEntity infectionEntity, string computerName)
            : base(tools, computerName)
        {
            // The cast throws InvalidCastException for any other entity; BaseWriterFactory only
            // passes an Infection here.
            this.infection = (Infection)infectionEntity;
        }

        public override string GetName()
        {
            // The title gets the raw name, while Write puts an HTML-encoded copy in the body.
            return infection.Name;
        }

        public override void Write(StreamWriter writer)
        {
            writer.WriteLine(
                Tools.GetString(Localizer.DetectedObjectEmailEntry, WebUtility.HtmlEncode(this.infection.Name)));
            writer.WriteLine(
                Tools.GetString(Localizer.InfectionLocationEmailEntry, WebUtility.HtmlEncode(this.infection.Data)));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.InfectionTypeEmailEntry,
                    this.ReportHelper.GetLocalizedInfectionType(this.infection.Type)));
            // RiskLevel goes into the template as is, with no localization or encoding.
            writer.WriteLine(Tools.GetString(Localizer.RiskEmailEntry, this.infection.RiskLevel));
            // The detecting module is always FileGuard for this writer.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.DetectedEmailEntryEmailEntry,
                    this.ReportHelper.GetLocalizedString(AntimalwareModuleType.FileGuard)));
            // The report localizer derives the action text from the IsDeleted and IsQuarantined
            // flags together.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.PerformedActionEmailEntry,
                    this.ReportHelper.GetLocalizedString(this.infection.IsDeleted, this.infection.IsQuarantined)));
            writer.WriteLine(Tools.GetString(Localizer.MachineEmailEntry, WebUtility.HtmlEncode(this.ComputerName)));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.UserEmailEntry,
                    WebUtility.HtmlEncode(this.ReportHelper.GetUser(infection.User))));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.TimestampEmailEntry,
                    this.ReportHelper.GetDate(this.infection.ActionTime)));
        }
    }
}

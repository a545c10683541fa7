/*
 * Writes the details of a behavior-blocker detection as localized lines: detected object,
 * location, type, detecting module, action, machine, user and timestamp. The values come from the
 * BehaviorBlocker entity and from the report localizer. Data, the computer name and the user are
 * HTML-encoded for the HTML body.
 */
namespace BranoMex.Contracts.Server.Mails.StreamWriters
{
    using System.IO;
    using System.Net;

    using BranoMex.Contracts.Localization;
    using BranoMex.Entities.Db.System;

    public class BehaviorBlockerWriter : BaseWriter
    {
        private readonly BehaviorBlocker behaviorBlocker;

        public BehaviorBlockerWriter(
            IApplicationTools tools,
            InfectionEntity infectionEntity,
            string computerName)
            : base(tools, computerName)
        {
            // The cast throws InvalidCastException for any other entity; BaseWriterFactory only
            // passes a BehaviorBlocker here.
            this.behaviorBlocker = (BehaviorBlocker)infectionEntity;
        }

        public override string GetName()
        {
            // The title name is the ToString text of BehaviorBlockerType, the same value shown as
            // the detected object.
            return this.behaviorBlocker.BehaviorBlockerType.ToString();
        }

        public override void Write(StreamWriter writer)
        {
            // BehaviorBlockerType is passed without HTML encoding, unlike Data, the computer name
            // and the user.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.DetectedObjectEmailEntry,
                    this.behaviorBlocker.BehaviorBlockerType));
            writer.WriteLine(
                Tools.GetString(Localizer.InfectionLocationEmailEntry, WebUtility.HtmlEncode(this.behaviorBlocker.Data)));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.InfectionTypeEmailEntry,
                    this.ReportHelper.GetLocalizedBehaviorBlockerType(this.behaviorBlocker.Type)));
            // The detecting module is always BehaviorBlocker for this writer.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.DetectedEmailEntryEmailEntry,
                    this.ReportHelper.GetLocalizedString(AntimalwareModuleType.BehaviorBlocker)));
            // The action is localized from the entity's Event value.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.PerformedActionEmailEntry,
                    this.ReportHelper.GetLocalizedMalwareEvent(behaviorBlocker.Event)));
            writer.WriteLine(Tools.GetString(Localizer.MachineEmailEntry, WebUtility.HtmlEncode(this.ComputerName)));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.UserEmailEntry,
                    WebUtility.HtmlEncode(this.ReportHelper.GetUser(this.behaviorBlocker.User))));
            writer.WriteLine(
                Tools.GetString(
                    Localizer.TimestampEmailEntry,
                    this.ReportHelper.GetDate(this.behaviorBlocker.ActionTime)));
        }
    }
}

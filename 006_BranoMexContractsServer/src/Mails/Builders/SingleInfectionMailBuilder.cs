/*
 * Builds an HTML mail about one detection on one computer. The constructor picks a writer that
 * matches the detection's type. The title uses the writer's computer name and detection name. The
 * body writes a topic line with the encoded computer name, then the writer's detail lines.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System.IO;
    using System.Net;
    using System.Text;

    using BranoMex.Contracts.Localization;
    using BranoMex.Contracts.Server.Mails.StreamWriters;
    using BranoMex.Entities.Db.System;

    public class SingleInfectionMailBuilder : AbstractInfectionMailBuilder
    {
        private readonly BaseWriter _infectionEntityStreamWriter;

        public SingleInfectionMailBuilder(ServerTools tools, InfectionEntity infection, Computer computer)
            : base(tools, "text/html")
        {
            // The factory throws ArgumentOutOfRangeException for detection types it does not map.
            // computer.ToString() becomes the computer name shown in both the title and the body.
            _infectionEntityStreamWriter = infection.CreateInfectionEntityWriter(tools, computer.ToString());
        }

        protected override void OnBuildDetails(StreamWriter writer)
        {
            // The computer name is HTML-encoded here because the body is text/html.
            writer.WriteLine(
                Tools.GetString(
                    Localizer.ImmediateInfectionEmailTopic,
                    Tools.SkinProvider.CompanyShortName,
                    Tools.SkinProvider.LORDEMEXName,
                    WebUtility.HtmlEncode(_infectionEntityStreamWriter.ComputerName)));
            _infectionEntityStreamWriter.Write(writer);
            writer.WriteLine();
        }

        protected override void OnBuildTitle(StringBuilder buffer)
        {
            var name = _infectionEntityStreamWriter.GetName();
            var template = Tools.GetString(
                Localizer.ImmediateInfectionEmailTitle,
                _infectionEntityStreamWriter.ComputerName,
                name);
            // The finished subject is appended as is, so a brace in a detection or computer
            // name stays literal.
            buffer.Append(template);
        }
    }
}

/*
 * Base for the writers of detection details. It holds the tools, the computer name and a report
 * localizer. Subclasses write the detail lines and return the name used in the mail title.
 */
namespace BranoMex.Contracts.Server.Mails.StreamWriters
{
    using System.IO;

    using BranoMex.Contracts.Localization;
    using DevExpress.Mvvm;

    public abstract class BaseWriter
    {
        protected readonly IApplicationTools Tools;
        protected readonly IReportLocalizer ReportHelper;
        public string ComputerName { get; }

        protected BaseWriter(IApplicationTools tools, string computerName)
        {
            this.Tools = tools;
            this.ComputerName = computerName;
            // The localizer is resolved from DevExpress's default ServiceContainer each time a
            // writer is built.
            this.ReportHelper=ServiceContainer.Default.GetService<IReportLocalizer>();
        }

        public abstract void Write(StreamWriter writer);

        public abstract string GetName();

    }
}

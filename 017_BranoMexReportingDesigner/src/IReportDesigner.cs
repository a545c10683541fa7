/*
 * Contract for a report that accepts notification report data and renders itself as a PDF stream.
 */
using System.IO;

using BranoMex.Reporting.Notifications;

namespace BranoMex.Reporting.Designer
{
    public interface IReportDesigner
    {
        void SetDataSource(NotificationReportsDatasource dataSource);
        MemoryStream ExportToPdf { get; }
    }
}

/*
 * Contract for a report designer that takes a notification data source and exposes the rendered
 * PDF.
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

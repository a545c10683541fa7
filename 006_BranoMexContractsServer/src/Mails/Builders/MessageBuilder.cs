/*
 * Static helpers for the mail builders. They choose between an HTML and a PDF body stream from the
 * configured SMTP message content type. They turn a PdfDocument or a byte array into a rewound
 * MemoryStream. They also start a PDF report page from the first page of an optional template
 * file.
 */
namespace BranoMex.Contracts.Server.Mails.Builders
{
    using System;
    using System.IO;

    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;

    using PdfSharpCore.Pdf;
    using PdfSharpCore.Pdf.IO;

    public static class MessageBuilder
    {
        public static Body BuildMessageBody(
            IConfigurationProvider2 configurationProvider,
            Func<Stream> getHtmlBodyStream,
            Func<Stream> getPdfBodyStream)
        {
            var messageContentType = configurationProvider.GetApplicationConfiguration()[ApplicationConfigEntry.Smtp.MessageContentType].Value;

            // Only the exact values "application/pdf" and "text/html" pick a factory. Any other
            // value passes a null bodyBuilder to Body.
            Func<Stream> bodyBuilder = null;
            if (messageContentType == "application/pdf")
            {
                bodyBuilder = getPdfBodyStream;
            }

            if (messageContentType == "text/html")
            {
                bodyBuilder = getHtmlBodyStream;
            }

            return new Body(bodyBuilder);
        }

        public static Body BuildMessageBody(Func<Stream> getStream)
        {
            return new Body(getStream);
        }

        public static MemoryStream GetPdfDocumentStream(PdfDocument document)
        {
            var reportContent = new MemoryStream();
            // The false argument leaves reportContent open after saving, so it can be rewound and
            // returned.
            document.Save(reportContent, false);
            reportContent.Seek(0, SeekOrigin.Begin);

            return reportContent;
        }

        public static MemoryStream GetPdfDocumentStream(byte[] documentByteContent)
        {
            var result = new MemoryStream(documentByteContent);
            result.Seek(0, SeekOrigin.Begin);
            return result;
        }

        public static PdfPage AddPdfReportPage(Configuration<ApplicationConfigEntry> configuration, PdfDocument outputDocument)
        {
            // The ?. gives null when the entry is absent, and the check below treats that like an
            // empty path.
            var templateFilePath = configuration[ApplicationConfigEntry.Application.PdfReportTemplatePath]?.Value;

            PdfDocument templateDocument = null;
            // The template is opened only when the path is set, the file exists and TestPdfFile
            // returns a positive value; otherwise a blank page is added.
            if (!string.IsNullOrEmpty(templateFilePath)
                && File.Exists(templateFilePath)
                && PdfReader.TestPdfFile(templateFilePath) > 0)
            {
                // Import mode is needed so pages from this document can be added to
                // outputDocument.
                templateDocument = PdfReader.Open(templateFilePath, PdfDocumentOpenMode.Import);
            }

            // Only the first template page is used; a template with zero pages falls back to a
            // blank page.
            var page = templateDocument != null && templateDocument.PageCount > 0
                           ? templateDocument.Pages[0]
                           : null;
            if (page == null)
            {
                return outputDocument.AddPage();
            }

            return outputDocument.AddPage(page);
        }
    }
}

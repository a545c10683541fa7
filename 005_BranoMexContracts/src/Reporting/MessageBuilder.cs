using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.MAPI;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using System;
using System.IO;

namespace BranoMex.Contracts.Reporting
{
    /// <summary>
    /// Assembles mail report content: it picks the HTML or PDF body stream factory according to the
    /// configured SMTP content type, turns a PDF document or raw bytes into a MemoryStream
    /// positioned at its start, and adds a report page that copies a template PDF's first page when
    /// one is configured and readable.
    /// </summary>
    public static class MessageBuilder
    {
        public static Body BuildMessageBody(IConfigurationProvider2 configurationProvider,
            Func<Stream> getHtmlBodyStream, Func<Stream> getPdfBodyStream)
        {
            // Only the exact values application/pdf and text/html select a factory; any other
            // value leaves getBodyStream null and the Body is built with null.
            var messageType = configurationProvider.GetApplicationConfiguration()[ApplicationConfigEntry.Smtp.MessageContentType].Value;
            Func<Stream> getBodyStream = null;
            if (messageType == "application/pdf")
            {
                getBodyStream = getPdfBodyStream;
            }
            if (messageType == "text/html")
            {
                getBodyStream = getHtmlBodyStream;
            }
            return new Body(getBodyStream);
        }

        public static Body BuildMessageBody(Func<Stream> getStream)
        {
            return new Body(getStream);
        }

        public static MemoryStream GetPdfDocumentStream(PdfDocument document)
        {
            var stream = new MemoryStream();
            // The false argument keeps the stream open after saving; rewinding lets the reader
            // start at the first byte.
            document.Save(stream, false);
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        public static MemoryStream GetPdfDocumentStream(byte[] documentByteContent)
        {
            var stream = new MemoryStream(documentByteContent);
            stream.Seek(0, SeekOrigin.Begin);
            return stream;
        }

        public static PdfPage AddPdfReportPage(Configuration<ApplicationConfigEntry> configuration, PdfDocument outputDocument)
        {
            var pdfTemplatePath = configuration[ApplicationConfigEntry.Application.PdfReportTemplatePath]?.Value;
            PdfDocument generalDocument = null;
            // The template is used only when the path is set, the file exists and TestPdfFile
            // returns a positive PDF version; otherwise a blank page is added.
            if (!string.IsNullOrEmpty(pdfTemplatePath) &&
                System.IO.File.Exists(pdfTemplatePath) &&
                PdfReader.TestPdfFile(pdfTemplatePath) > 0)
            {
                // Import mode is needed so pages from this document can be added to another
                // document.
                generalDocument = PdfReader.Open(pdfTemplatePath, PdfDocumentOpenMode.Import);
            }
            var firstPage = generalDocument?.PageCount > 0 ? generalDocument.Pages[0] : null;
            // AddPage(firstPage) adds a copy of the template page, keeping its content as the
            // background of the report page.
            return firstPage == null ? outputDocument.AddPage() : outputDocument.AddPage(firstPage);
        }
    }
}

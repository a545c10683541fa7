using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace BranoMex.Interop.Scan
{
    /// <summary>
    /// The file extension filter of a scan: ActiveFilter tells whether SpecifiedExtensions names the
    /// files to scan or ExceptExtensions the files to skip. Stored as XML in the application
    /// configuration.
    /// </summary>
    [Serializable]
    public class ScanFileExtensionFilter
    {
        /// <summary>
        /// The extensions the product scans by default when only specific extensions are scanned.
        /// </summary>
        private const string DEFAULT_EXTENSIONS =
            ".asp;.bat;.cab;.cgi;.chm;.cla;.class;.cmd;.com;.cpl;.css;.dll;.doc;.docx;.elf;.exe;.hlp;.hta;.htm;.html;.ini;.jar;.jpe;.jpg;.jpeg;.js;.jse;.lnk;.ocx;.pdf;.php;.pif;.ppt;.pptx;.rar;.reg;.scr;.sh;.shs;.src;.sys;.txt;.vbs;.vxd;.wh;.wmf;.xls;.xlsx;.xpi;.zip";

        public ScanFileExtensionFilter() : this(false)
        {
        }

        /// <summary>
        /// With defaults, the specified list holds the default extensions and the active filter
        /// excludes nothing, so every file is scanned until the user picks the specified list.
        /// </summary>
        public ScanFileExtensionFilter(bool withDefaults)
        {
            SpecifiedExtensions = new List<string>();
            ExceptExtensions = new List<string>();
            if (withDefaults)
            {
                SpecifiedExtensions.AddRange(DEFAULT_EXTENSIONS.Split(';'));
                ActiveFilter = ScanFileExtenstionFilterType.Except;
            }
        }

        public ScanFileExtenstionFilterType ActiveFilter { get; set; }

        public List<string> SpecifiedExtensions { get; set; }

        public List<string> ExceptExtensions { get; set; }

        public static ScanFileExtensionFilter FromXml(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (ScanFileExtensionFilter)new XmlSerializer(typeof(ScanFileExtensionFilter)).Deserialize(reader);
            }
        }

        public string ToXmlString()
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(ScanFileExtensionFilter)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }
}

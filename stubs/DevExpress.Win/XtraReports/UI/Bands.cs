// Stand-in for the DevExpress.XtraReports.UI bands and reports (DevExpress is served by no registry):
// margin, page header/footer, report header, group header and detail bands; XtraReportBase with its
// bands and DataSource; DetailReportBand (a report over its own DataSource, printed in Level order);
// XtraReport, which binds its DataSource and writes its bands to PDF (ReportRenderer).
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
        float heightF = 100F;

        public override float HeightF { get => heightF; set => heightF = value; }
        /// <summary>Whether the band is expanded in the designer; printing ignores it.</summary>
        public bool Expanded { get; set; } = true;
    }

    public class DetailBand : Band { }

    public class TopMarginBand : Band { }

    public class BottomMarginBand : Band { }

    public class PageHeaderBand : Band { }

    public class PageFooterBand : Band { }

    public class ReportHeaderBand : Band { }

    public class GroupHeaderBand : Band { }

    public class BandCollection : Collection<Band>
    {
        readonly XRControl owner;

        internal BandCollection(XRControl owner) { this.owner = owner; }

        public void AddRange(Band[] bands)
        {
            foreach (var band in bands) Add(band);
        }

        protected override void InsertItem(int index, Band item)
        {
            item.ParentControl = owner;
            base.InsertItem(index, item);
        }
    }

    public class XtraReportBase : Band
    {
        public XtraReportBase()
        {
            Bands = new BandCollection(this);
        }

        public BandCollection Bands { get; }
        public object DataSource { get; set; }
    }

    public class DetailReportBand : XtraReportBase
    {
        /// <summary>The order in which the detail reports of one report are printed.</summary>
        public int Level { get; set; }
    }

    public class XRCrossBandControlCollection : Collection<XRCrossBandControl>
    {
        public void AddRange(XRCrossBandControl[] controls)
        {
            foreach (var control in controls) Add(control);
        }
    }

    public class ComponentStorage : Collection<IComponent>
    {
        public void AddRange(IComponent[] components)
        {
            foreach (var component in components) Add(component);
        }
    }

    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        /// <summary>The page size in hundredths of an inch (Letter).</summary>
        internal SizeF PageSize => new SizeF(850F, 1100F);
        public string Version { get; set; }
        public ExportOptions ExportOptions { get; } = new ExportOptions();
        public ComponentStorage ComponentStorage { get; } = new ComponentStorage();
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public XRCrossBandControlCollection CrossBandControls { get; } = new XRCrossBandControlCollection();
        public FormattingRuleSheet FormattingRuleSheet { get; } = new FormattingRuleSheet();

        /// <summary>Writes the report, its bands bound to their data sources, as a PDF to <paramref name="stream"/>.</summary>
        public void ExportToPdf(Stream stream) => new ReportRenderer(this).Export(stream);

        public void ExportToPdf(string path)
        {
            using (var stream = File.Create(path)) ExportToPdf(stream);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

// Stand-ins for DevExpress.XtraTab (DevExpress is served by no registry): XtraTabControl shows its
// XtraTabPages (panels) in a System.Windows.Forms.TabControl, one TabPage per page, draws the headers
// with the page/control header appearances, can hide the header strip, and reports header bounds
// through its (non-public) ViewInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum TabButtonShowMode { Default, Never, WhenNeeded }
    [Flags] public enum TabButtons { None = 0, Close = 1 }
    public enum TabOrientation { Default, Horizontal, Vertical }

    public class PageAppearance
    {
        internal PageAppearance(EventHandler changed)
        {
            foreach (var a in new[] { Header, HeaderActive, HeaderDisabled, HeaderHotTracked, PageClient }) a.Changed += changed;
        }

        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject HeaderActive { get; } = new AppearanceObject();
        public AppearanceObject HeaderDisabled { get; } = new AppearanceObject();
        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabPage : Panel
    {
        public XtraTabPage()
        {
            Appearance = new PageAppearance((s, e) => { TabControl?.OnPageAppearanceChanged(this); ApplyClientAppearance(); });
        }

        public PageAppearance Appearance { get; }
        public XtraTabControl TabControl { get; internal set; }

        /// <summary>The TabPage that shows this page in the tab control.</summary>
        internal TabPage Host { get; set; }

        internal void ApplyClientAppearance()
        {
            var client = AppearanceObject.Combine(Appearance.PageClient, TabControl?.AppearancePage.PageClient);
            client.ApplyTo(this);
            if (Host != null) Host.BackColor = BackColor;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Host != null) Host.Text = Text;
            TabControl?.OnPageAppearanceChanged(this);
        }
    }

    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }

        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];

        public void Add(XtraTabPage page)
        {
            pages.Add(page);
            owner.OnPageAdded(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (var page in pages) Add(page);
        }

        public void Remove(XtraTabPage page)
        {
            if (pages.Remove(page)) owner.OnPageRemoved(page);
        }

        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);

        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class XtraTabControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { DrawMode = TabDrawMode.OwnerDrawFixed };
        XtraTabPage previousPage;
        DefaultBoolean showTabHeader = DefaultBoolean.Default, headerAutoFill = DefaultBoolean.Default;
        int hotIndex = -1;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); OnPageAppearanceChanged(null); };
            AppearancePage = new PageAppearance((s, e) => { foreach (var page in TabPages) page.ApplyClientAppearance(); OnPageAppearanceChanged(null); });
            Controls.Add(tabs);
            tabs.Selecting += OnTabsSelecting;
            tabs.SelectedIndexChanged += OnTabsSelectedIndexChanged;
            tabs.DrawItem += OnDrawHeader;
            tabs.MouseMove += (s, e) => SetHot(HeaderIndexAt(e.Location));
            tabs.MouseLeave += (s, e) => SetHot(-1);
            Size = new Size(300, 300);
        }

        public XtraTabPageCollection TabPages { get; }
        public AppearanceObject Appearance { get; }
        public PageAppearance AppearancePage { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// These six properties are only stored, and nothing in this stub reads them. In DevExpress
        /// they set the control and page borders, the header buttons (such as a close button on
        /// each page), the header orientation and the focus frame on the active header.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public BorderStyles BorderStylePage { get; set; }
        public TabButtons HeaderButtons { get; set; }
        public TabButtonShowMode HeaderButtonsShowMode { get; set; }
        public TabOrientation HeaderOrientation { get; set; }
        public DefaultBoolean ShowHeaderFocus { get; set; } = DefaultBoolean.Default;

        /// <summary>True: the headers share the whole width.</summary>
        public DefaultBoolean HeaderAutoFill
        {
            get => headerAutoFill;
            set { headerAutoFill = value; tabs.SizeMode = value == DefaultBoolean.True ? TabSizeMode.FillToRight : TabSizeMode.Normal; }
        }

        /// <summary>False hides the header strip; the pages keep switching through SelectedTabPage.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set { showTabHeader = value; PerformLayout(); }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public XtraTabPage SelectedTabPage
        {
            get { var index = tabs.SelectedIndex; return index >= 0 && index < TabPages.Count ? TabPages[index] : null; }
            set { var index = TabPages.IndexOf(value); if (index >= 0) tabs.SelectedIndex = index; }
        }

        public int SelectedTabPageIndex
        {
            get => tabs.SelectedIndex;
            set { if (value >= 0 && value < TabPages.Count) tabs.SelectedIndex = value; }
        }

        internal void OnPageAdded(XtraTabPage page)
        {
            page.TabControl = this;
            page.Host = new TabPage(page.Text) { Padding = new System.Windows.Forms.Padding(0) };
            page.Dock = DockStyle.Fill;
            page.Host.Controls.Add(page);
            page.ApplyClientAppearance();
            tabs.TabPages.Add(page.Host);
            FitHeaders();
            if (previousPage == null) previousPage = SelectedTabPage;
        }

        internal void OnPageRemoved(XtraTabPage page)
        {
            tabs.TabPages.Remove(page.Host);
            page.Host.Controls.Remove(page);
            page.Host.Dispose();
            page.Host = null;
            page.TabControl = null;
        }

        internal void OnPageAppearanceChanged(XtraTabPage page)
        {
            FitHeaders();
            tabs.Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeaders();
        }

        /// <summary>
        /// The TabControl sizes each header for its page's text in the page's font, but the headers are drawn in
        /// their appearances' fonts: the headers' padding grows until each caption fits in the widest font it is
        /// drawn in (normal, active or hot-tracked).
        /// </summary>
        void FitHeaders()
        {
            var extra = 0;
            foreach (var page in TabPages)
            {
                var measured = TextRenderer.MeasureText(page.Text, page.Host.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
                foreach (var state in new Func<PageAppearance, AppearanceObject>[] { a => a.Header, a => a.HeaderActive, a => a.HeaderHotTracked })
                    extra = Math.Max(extra, TextRenderer.MeasureText(page.Text, HeaderAppearance(page, state).GetFont(Font)).Width - measured);
            }
            tabs.Padding = new Point(Math.Max(6, (extra + 1) / 2), tabs.Padding.Y);
        }

        AppearanceObject HeaderAppearance(XtraTabPage page, Func<PageAppearance, AppearanceObject> state) =>
            AppearanceObject.Combine(state(page.Appearance), state(AppearancePage), page.Appearance.Header, AppearancePage.Header, Appearance);

        void OnTabsSelecting(object sender, TabControlCancelEventArgs e)
        {
            var next = e.TabPageIndex >= 0 && e.TabPageIndex < TabPages.Count ? TabPages[e.TabPageIndex] : null;
            var args = new TabPageChangingEventArgs(previousPage, next);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        void OnTabsSelectedIndexChanged(object sender, EventArgs e)
        {
            var page = SelectedTabPage;
            var args = new TabPageChangedEventArgs(previousPage, page);
            previousPage = page;
            SelectedPageChanged?.Invoke(this, args);
        }

        int HeaderIndexAt(Point p)
        {
            for (var i = 0; i < tabs.TabCount; i++) if (tabs.GetTabRect(i).Contains(p)) return i;
            return -1;
        }

        void SetHot(int index)
        {
            if (hotIndex == index) return;
            hotIndex = index;
            tabs.Invalidate();
        }

        void OnDrawHeader(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            var page = TabPages[e.Index];
            var appearance = HeaderAppearance(page, a => !page.Enabled ? a.HeaderDisabled : e.Index == tabs.SelectedIndex ? a.HeaderActive : e.Index == hotIndex ? a.HeaderHotTracked : a.Header);
            using (var back = new SolidBrush(appearance.HasBackColor ? appearance.BackColor : e.Index == tabs.SelectedIndex ? SystemColors.Window : SystemColors.Control))
                e.Graphics.FillRectangle(back, e.Bounds);
            var fore = appearance.HasForeColor ? appearance.ForeColor : page.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, page.Text, appearance.GetFont(Font), e.Bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var header = showTabHeader == DefaultBoolean.False ? Math.Max(0, tabs.DisplayRectangle.Top) : 0;
            var border = showTabHeader == DefaultBoolean.False ? 4 : 0;
            tabs.Bounds = new Rectangle(-border, -header - border, ClientSize.Width + 2 * border, ClientSize.Height + header + 2 * border);
        }

        /// <summary>Where the page headers are (read by code that positions things next to a header).</summary>
        internal BaseTabControlViewInfo ViewInfo
        {
            get
            {
                var pages = new BaseTabPageViewInfoCollection();
                for (var i = 0; i < tabs.TabCount; i++)
                {
                    var r = tabs.GetTabRect(i);
                    r.Offset(tabs.Left, tabs.Top);
                    pages.Add(new BaseTabPageViewInfo(TabPages[i], r));
                }
                return new BaseTabControlViewInfo(new BaseTabHeaderViewInfo(pages));
            }
        }

        /// <summary>
        /// Both bodies are empty in this stub, so nothing waits for EndInit. In DevExpress, the
        /// control holds back its layout between BeginInit and EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class BaseTabControlViewInfo
    {
        public BaseTabControlViewInfo(BaseTabHeaderViewInfo headerInfo) { HeaderInfo = headerInfo; }
        public BaseTabHeaderViewInfo HeaderInfo { get; }
    }

    public class BaseTabHeaderViewInfo
    {
        public BaseTabHeaderViewInfo(BaseTabPageViewInfoCollection allPages) { AllPages = allPages; }
        public BaseTabPageViewInfoCollection AllPages { get; }
    }

    public class BaseTabPageViewInfo
    {
        public BaseTabPageViewInfo(XtraTabPage page, Rectangle bounds) { Page = page; Bounds = bounds; }
        public XtraTabPage Page { get; }
        public Rectangle Bounds { get; }
    }

    public class BaseTabPageViewInfoCollection : System.Collections.ObjectModel.Collection<BaseTabPageViewInfo>
    {
    }
}

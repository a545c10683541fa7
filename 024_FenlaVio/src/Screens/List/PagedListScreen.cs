/*
 * Lays out a paged list as two panels: a strip along the top showing a PageSelector, and a filling
 * area showing the list screen that the caller's builder returns. Both share the one PagingManager
 * created here, which the caller configures through its query, comparer and item actions. The
 * constructor creates the panels, then the paging manager, selector and list screen, and hands
 * each screen to ScreenDispatcher for its panel. Closing runs the release action over the current
 * page and closes the selector.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BranoMex.Common;
using FenlaVio.Context;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.List
{
    internal sealed class PagedListScreen<TItem> : Screen where TItem : class
    {
        private readonly PagingManager<TItem> _pagingManager;
        private readonly PageSelector<TItem> _pageSelector;
        private System.Windows.Forms.Panel _pContent;
        private System.Windows.Forms.Panel _pPageSelector;
        private System.ComponentModel.IContainer components = null;

        public IListScreen<TItem> ListScreen { get; }

        public PagedListScreen(IGuiContext context, Func<IGuiContext, List<TItem>> getList, Func<TItem, TItem, int> comparer, Func<PagingManager<TItem>, IListScreen<TItem>> buildListScreen, Action<ListItem<TItem>> activateItem = null, Action<ListItem<TItem>> releaseItem = null, bool pageSelectorVisible = true)
            : base(context)
        {
            Contract.NotNull(new { context, getList, comparer });
            // Runs first because the panels it creates are used by the Visible assignment and by
            // both SetScreen calls below.
            InitializeComponent();
          
            _pagingManager = new PagingManager<TItem>(context, getList, comparer, activateItem, releaseItem);

            _pageSelector = new PageSelector<TItem>(_pagingManager);
            _pPageSelector.Visible = pageSelectorVisible;
            var dispatcher = ScreenDispatcher.GetInstance();
            dispatcher.SetScreen(_pPageSelector, () => _pageSelector, GuiContext.FormContext, true);

            // The builder receives the shared paging manager, so the list screen reads its pages
            // from the same state the selector moves through.
            ListScreen = buildListScreen(_pagingManager);
            dispatcher.SetScreen(_pContent, () => (Screen)ListScreen, GuiContext.FormContext, true);
        }

        protected override void OnClose()
        {
            base.OnClose();
            _pagingManager.Release();
            _pageSelector.Close();
        }

        public void RefreshSelectedPageList()
        {
            // Only raises CurrentPageChanged on the manager; reloading the data is left to whoever
            // handles that event.
            _pagingManager.RefreshList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _pContent = new System.Windows.Forms.Panel();
            _pPageSelector = new System.Windows.Forms.Panel();
            SuspendLayout();

            _pContent.BackColor = Color.White;
            _pContent.Dock = System.Windows.Forms.DockStyle.Fill;
            _pContent.Location = new Point(0, 50);
            _pContent.Name = "_pContent";
            _pContent.Size = new Size(1084, 725);
            _pContent.TabIndex = 1;

            _pPageSelector.BackColor = Color.White;
            _pPageSelector.Dock = System.Windows.Forms.DockStyle.Top;
            _pPageSelector.Location = new Point(0, 0);
            _pPageSelector.Name = "_pPageSelector";
            _pPageSelector.Size = new Size(1084, 50);
            _pPageSelector.TabIndex = 0;

            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_pContent);
            Controls.Add(_pPageSelector);
            Name = "PagedListScreen";
            Size = new Size(1084, 775);
            ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;


namespace Gui.Controls.Extensions
{
    /// <summary>
    /// Class ControlExtensions.
    /// </summary>
    public static class ControlExtensions
    {
        #region Methods

        /// <summary>
        /// Centres the in.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="bounds">The bounds.</param>
        private static void CentreIn(this Control control, Rectangle bounds)
        {
            // Layout is suspended so that setting Left and Top does not trigger a layout pass in
            // between. ResumeLayout(false) then restores it without forcing an immediate relayout.
            control.SuspendLayout();
            // A control wider than the bounds gets a negative offset and overhangs both sides
            // equally. For example, bounds of Left 10 and Width 100 with a control Width of 40
            // give Left = 10 + 30 = 40.
            control.Left = bounds.Left + (bounds.Width - control.Width) / 2;
            control.Top = bounds.Top + (bounds.Height - control.Height) / 2;
            control.ResumeLayout(false);
        }

        /// <summary>
        /// Get direct parent controls in order from parent control start to form.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static IEnumerable<Control> GetDirectParents(this Control control)
        {
            // The nearest parent is yielded first, then each ancestor in turn. A control with no
            // parent yields an empty sequence.
            Control parent = control.Parent;
            if (parent == null)
            {
                yield break;
            }
            yield return parent;
            // The recursion nests one iterator per ancestor level, so the cost grows with the
            // depth of the control tree.
            foreach (Control control2 in parent.GetDirectParents())
            {
                yield return control2;
            }
        }

        /// <summary>
        /// Adds the data bindings.
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="dataMemeber">The data memeber.</param>
        /// <param name="formattingEnabled">if set to <c>true</c> [formatting enabled].</param>
        /// <param name="updateMode">The update mode.</param>
        public static void AddDataBindings(
            this IBindableComponent bindable,
            string propertyName,
            object dataSource,
            string dataMemeber,
            bool formattingEnabled = true,
            DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged)
        {
            // Clear removes every existing binding on the component, not just one for this
            // property. Use AddDataBindingsWithoutClear to keep other bindings.
            bindable.DataBindings.Clear();
            bindable.DataBindings.Add(propertyName, dataSource, dataMemeber, formattingEnabled, updateMode);
        }

        /// <summary>
        /// Adds the data bindings without clear.
        /// </summary>
        /// <param name="bindable">The bindable.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="dataMemeber">The data memeber.</param>
        /// <param name="formattingEnabled">if set to <c>true</c> [formatting enabled].</param>
        /// <param name="updateMode">The update mode.</param>
        public static void AddDataBindingsWithoutClear(
            this IBindableComponent bindable,
            string propertyName,
            object dataSource,
            string dataMemeber,
            bool formattingEnabled = true,
            DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged)
        {
            // Adding a second binding for the same property throws an ArgumentException from
            // Windows Forms.
            bindable.DataBindings.Add(propertyName, dataSource, dataMemeber, formattingEnabled, updateMode);
        }

        /// <summary>
        /// Customs the draw layout view background.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="color">The color.</param>
        public static void CustomDrawLayoutViewBackground(this DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardBackgroundEventArgs e, Color color)
        {
            // The default card is drawn first, and then the white fill paints over its bounds, so
            // only this fill and the border remain visible.
            e.DefaultDraw();
            using (var brush = new SolidBrush(Color.White))
                e.Graphics.FillRectangle(brush, e.Bounds);
            // The border goes after the fill so that the fill does not cover it.
            e.Graphics.DrawRectangle(new Pen(color), e.Bounds);
        }

        /// <summary>
        /// Sets up data source and drop down rows.
        /// </summary>
        /// <param name="lookUpEdit">The look up edit.</param>
        /// <param name="dictionary">The dictionary.</param>
        public static void SetUpDataSourceAndDropDownRows(this LookUpEdit lookUpEdit, System.Collections.IDictionary dictionary)
        {
            lookUpEdit.Properties.DataSource = dictionary;
            // The drop-down shows exactly as many rows as there are entries, so an empty
            // dictionary sets zero rows.
            lookUpEdit.Properties.DropDownRows = dictionary.Count;
        }

        /// <summary>
        /// Sets up data source and drop down rows.
        /// </summary>
        /// <param name="lookUpEdit">The look up edit.</param>
        /// <param name="dictionary">The dictionary.</param>
        public static void SetUpDataSourceAndDropDownRows(this RepositoryItemLookUpEdit lookUpEdit, System.Collections.IDictionary dictionary)
        {
            lookUpEdit.DataSource = dictionary;
            lookUpEdit.DropDownRows = dictionary.Count;
        }

        /// <summary>
        /// Sets up data source and drop down rows.
        /// </summary>
        /// <param name="lookUpEdit">The look up edit.</param>
        /// <param name="list">The list.</param>
        public static void SetUpDataSourceAndDropDownRows(this LookUpEdit lookUpEdit, List<string> list)
        {
            lookUpEdit.Properties.DataSource = list;
            lookUpEdit.Properties.DropDownRows = list.Count;
        }

        /// <summary>
        /// Centres in.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="owner">The owner.</param>
        private static void CentreIn(this Control control, Control owner)
        {
            // A control without an owner is left where it is.
            if (owner == null)
            {
                return;
            }
            owner.SuspendLayout();
            // Coordinates are relative to the owner's client origin, because the control's Left
            // and Top are expressed in its parent's space.
            control.CentreIn(new Rectangle(0, 0, owner.Width, owner.Height));
            owner.ResumeLayout(false);
        }

        /// <summary>
        /// Centres the in parent.
        /// </summary>
        /// <param name="control">The control.</param>
        public static void CentreInParent(this Control control)
        {
            var parent = control.Parent;
            control.CentreIn(parent);
        }

        /// <summary>
        /// To the be or not to be. IsRealDesignerMode method.
        /// </summary>
        /// <param name="c">The control</param>
        /// <returns></returns>
        public static bool IsRealDesignerMode(this Control c)
        {
            // The design-mode check uses three tests in turn: the license usage mode, any Site in
            // the parent chain, and finally the process name. It does this because the DesignMode
            // of a single control is not enough to decide.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return true;

            while (c != null)
            {
                // Walking up the parents catches a control nested inside a user control that is
                // itself being designed.
                if (c.Site != null && c.Site.DesignMode)
                    return true;
                c = c.Parent;
            }

            return System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv";
        }

        /// <summary>
        /// Changes the arrow location.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="panelArrow">The panel arrow.</param>
        /// <param name="y">The y.</param>
        public static void ChangeArrowLocation(this SimpleButton button, Panel panelArrow, int y)
        {
            // X is taken relative to the button's grandparent by adding the parent's offset. Y is
            // the button's bottom edge, but only X is used below, because the arrow's Y comes from
            // the caller.
            Point loc = new Point(button.Location.X + button.Parent.Location.X, button.Location.Y + button.Size.Height);
            // Example: a button X of 20, a parent X of 100, a button Width of 80 and an arrow
            // Width of 10 give an arrow X of 120 + 40 - 5 = 155, which centres it under the
            // button.
            panelArrow.Location = new Point(loc.X + (button.Size.Width / 2) - (panelArrow.Width / 2), y);
        }

        /// <summary>
        /// Changes the hover color foer button.
        /// </summary>
        /// <param name="button">The button.</param>
        /// <param name="activeButton">The active button.</param>
        public static void ButtonHoverColor(this SimpleButton button, SimpleButton activeButton)
        {
            // The hover fore colour is applied to every button except the active one.
            button.AppearanceHovered.Options.UseForeColor = activeButton != button;
        }

        /// <summary>
        /// Gets the header information bounds.
        /// </summary>
        /// <param name="xtc">The xtc.</param>
        /// <returns>Nullable&lt;Rectangle&gt;.</returns>
        public static Nullable<Rectangle> GetHeaderInfoBounds(this XtraTabControl xtc)
        {
            Nullable<Rectangle> bounds = null;
            // ViewInfo is non-public, so it is read by reflection. If the property is renamed,
            // GetProperty returns null and the GetValue call throws.
            var viewInfo = xtc.GetType().GetProperty("ViewInfo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(xtc, null) as BaseTabControlViewInfo;

            // When viewInfo is null, the lifted comparison with a null count is false, so the
            // method returns null instead of throwing.
            if (xtc.SelectedTabPageIndex >= 0 && xtc.SelectedTabPageIndex < viewInfo?.HeaderInfo.AllPages.Count)
            {
                // The result is null when no tab page is selected (an index of -1) or when the
                // index falls outside the header pages.
                bounds = new Nullable<Rectangle>(viewInfo.HeaderInfo.AllPages[xtc.SelectedTabPageIndex].Bounds);
            }
            return bounds;
        }

        #endregion
    }
}

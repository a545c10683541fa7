/*
 * Extension helpers for WinForms and DevExpress controls: centring a control, walking its parent
 * chain, data binding, lookup-edit setup, detecting the designer, placing a hover arrow, finding
 * the selected tab header, and closing child windows. The two binding methods add a binding and
 * then pass it to ReadOnNotify, which under Mono subscribes to the source's PropertyChanged so the
 * binding is re-read. CentreInParent goes through the owner overload, which suspends the owner's
 * layout around the rectangle overload that moves the control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout.Events;
using System.Drawing;
using BranoMex.Localization;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System.Reflection;
using FenlaVio.Dialogs;

namespace FenlaVio.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Uses integer division to put the control's centre on the centre of bounds: with bounds
        /// at Left 0 and Width 200 and a control 50 wide, Left becomes 0 + 150/2 = 75. A control
        /// larger than bounds gets a negative offset.
        /// </summary>
        private static void CentreIn(this Control control, Rectangle bounds)
        {
            control.SuspendLayout();
            control.Left = bounds.Left + (bounds.Width - control.Width)/2;
            control.Top = bounds.Top + (bounds.Height - control.Height)/2;
            control.ResumeLayout(false);
        }

        // following line extracts all the parents up the chain
        public static IEnumerable<Control> GetDirectParents(this Control control)
        {
            // Yields the nearest parent first, then each ancestor in turn, up to the top-level
            // control; a control with no parent yields nothing.
            Control directParent = control.Parent;
            if (directParent == null)
                yield break;
            yield return directParent;
            var parents = GetDirectParents(directParent);
            foreach (var screenControl in parents)
            {
                yield return screenControl;
            }
        }

        public static void AddDataBindings(this IBindableComponent bindable, string  propertyName, object dataSource, string dataMemeber, bool formattingEnabled = true, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged)
        {
            // Clears every binding on the component, not only the one for propertyName, so only
            // the new binding remains.
            bindable.DataBindings.Clear();
            ReadOnNotify(bindable, bindable.DataBindings.Add(propertyName, dataSource, dataMemeber, formattingEnabled, updateMode), dataSource, dataMemeber);
        }

        public static void AddDataBindingsWithoutClear(this IBindableComponent bindable, string propertyName, object dataSource, string dataMemeber, bool formattingEnabled = true, DataSourceUpdateMode updateMode = DataSourceUpdateMode.OnPropertyChanged)
        {
            // Keeps existing bindings; adding a second binding to the same property is left to the
            // framework to reject.
            ReadOnNotify(bindable, bindable.DataBindings.Add(propertyName, dataSource, dataMemeber, formattingEnabled, updateMode), dataSource, dataMemeber);
        }

        /// <summary>
        /// Mono's binding re-reads a plain object's property only on a "NameChanged" event, not on
        /// INotifyPropertyChanged as .NET does; under Mono the binding is told of the view model's
        /// change here, while it is still on the component.
        /// </summary>
        private static void ReadOnNotify(IBindableComponent bindable, Binding binding, object dataSource, string dataMember)
        {
            // Returns at once on .NET, where the Mono.Runtime type is not found, and when the
            // source does not raise PropertyChanged.
            if (Type.GetType("Mono.Runtime") == null || !(dataSource is System.ComponentModel.INotifyPropertyChanged notify))
                return;
            // Only the first segment of a dotted member is matched, so "Address.City" reacts to a
            // change of "Address".
            var name = dataMember.Split('.')[0];
            notify.PropertyChanged += (sender, e) =>
            {
                // The handler stays subscribed after the binding is removed, so this check stops
                // ReadValue on a binding no longer on the component, e.g. one dropped by
                // AddDataBindings' Clear.
                if (e.PropertyName == name && bindable.DataBindings.Cast<Binding>().Contains(binding))
                    binding.ReadValue();
            };
        }

        public static void CustomDrawLayoutViewBackground(this LayoutViewCustomDrawCardBackgroundEventArgs e, Color color)
        {
            // The default drawing runs first and is then covered by a white fill; the color
            // parameter is used only for the one-pixel border drawn on top.
            e.DefaultDraw();
            using (var brush = new SolidBrush(Color.White))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            e.Graphics.DrawRectangle(new Pen(color, 1), e.Bounds);
        }

        public static void SetUpDataSourceAndDropDownRows(this LookUpEdit lookUpEdit, System.Collections.IDictionary dictionary)
        {
            lookUpEdit.Properties.DataSource = dictionary;
            // Sets the drop-down height to the item count, so the list opens showing every entry;
            // an empty dictionary gives 0 rows.
            lookUpEdit.Properties.DropDownRows = dictionary.Count;
        }
        public static void SetUpDataSourceAndDropDownRows(this RepositoryItemLookUpEdit lookUpEdit, System.Collections.IDictionary dictionary)
        {
            lookUpEdit.DataSource = dictionary;
            lookUpEdit.DropDownRows = dictionary.Count;
        }

        public static void SetUpDataSourceAndDropDownRows(this LookUpEdit lookUpEdit, List<string> list)
        {
            lookUpEdit.Properties.DataSource = list;
            lookUpEdit.Properties.DropDownRows = list.Count;
        }

        public static void SetUpRepositoryLookUpEditFont(this RepositoryItemLookUpEdit lookUpEdit, Font font)
        {
            // The font is set for all five appearance states, and each UseFont flag must be true
            // or that state keeps its default font.
            lookUpEdit.Appearance.Font = font;
            lookUpEdit.AppearanceDropDown.Font = font;
            lookUpEdit.AppearanceDisabled.Font = font;
            lookUpEdit.AppearanceFocused.Font = font;
            lookUpEdit.AppearanceReadOnly.Font = font;
            lookUpEdit.Appearance.Options.UseFont = true;
            lookUpEdit.AppearanceDropDown.Options.UseFont = true;
            lookUpEdit.AppearanceDisabled.Options.UseFont = true;
            lookUpEdit.AppearanceFocused.Options.UseFont = true;
            lookUpEdit.AppearanceReadOnly.Options.UseFont = true;
        }

        private static void CentreIn(this Control control, Control owner)
        {
            // A control with no parent is left where it is.
            if (owner == null) return;

            owner.SuspendLayout();
            // The rectangle starts at 0,0 because Left and Top are relative to the owner, and only
            // the owner's size matters.
            CentreIn(control, new Rectangle(0, 0, owner.Width, owner.Height));
            owner.ResumeLayout(false);
        }

        public static void CentreInParent(this Control control)
        {
            Control owner = control.Parent;
            CentreIn(control, owner);
        }

        //DesignMode property is unreliable for finding out whether the code is running in a designer.
        //It is unreliable during the constructor and in some cases in the code called by the constructor.
        //This implementation uses the DesignMode property if it is reliable, and a more complicated method
        //if it isn't, to work out what the correct value of DesignMode should be.
        public static bool IsRealDesignerMode(this Control c)
        {
            //If in Blend, we need to use a licence check
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return true;

            //Now, if DesignMode isn't set on this control, go up the tree of parents to find it
            for (Control p = c; p != null; p = p.Parent)
            {
                // Any control up the chain that is sited in a design-mode site marks the whole
                // chain as in the designer.
                if (p.Site != null && p.Site.DesignMode)
                {
                    return true;
                }
            }

            //If we still haven't found it, use VS as a backup
            return System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv";
        }

        public static void ChangeArrowLocation(this SimpleButton button, Panel panelArrow, int y)
        {
            // Adds only one parent level's X offset to the button's X.
            var mp1LocationAbsolute = new Point(
                                 button.Location.X + button.Parent.Location.X,
                                 button.Location.Y + button.Size.Height
                                 );
            // Centres the arrow under the button; the arrow's Y comes from the y argument.
            // Example: button X 10, parent X 100, button width 80, arrow width 20 gives 110 + 40 -
            // 10 = 140.
            panelArrow.Location = new Point(mp1LocationAbsolute.X + button.Size.Width / 2 - (panelArrow.Width / 2), y);
        }

        public static void ButtonHoverColor(this SimpleButton button, SimpleButton activeButton)
        {
            // The hovered fore color is applied to every button except the active one, so the
            // active button keeps its look under the mouse.
            button.AppearanceHovered.Options.UseForeColor = activeButton != button;
        }

        public static Rectangle? GetHeaderInfoBounds(this XtraTabControl xtc)
        {
            Rectangle? result = null;
            // Get viewinfo property to use
            var viewInfoProperty = xtc.GetType().GetProperty("ViewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
            // Cast to BaseTabControlViewInfo
            var viewInfo = viewInfoProperty?.GetValue(xtc, null) as BaseTabControlViewInfo;
            // Supply result from headerinfo bounds
            if (xtc.SelectedTabPageIndex >= 0 && xtc.SelectedTabPageIndex < viewInfo?.HeaderInfo.AllPages.Count)
            {
                result = viewInfo.HeaderInfo.AllPages[xtc.SelectedTabPageIndex].Bounds;
            }
            return result;
        }

        public static void CloseAllChildWindows()
        {
            // ToArray takes a snapshot, since closing forms changes OpenForms while the loop runs;
            // only forms whose exact type is MainForm are kept open.
            var forms = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType() != typeof(MainForm)).ToArray();

            foreach (var form in forms)
            {
                try
                {
                    // Invoke runs the close on the thread that owns each form's handle; an
                    // exception for one form is caught so the loop goes on with the rest.
                    form.Invoke((MethodInvoker) delegate()
                    {
                        var forceClose = form as IForceClose;
                        if (forceClose != null)
                        {
                            // Forms implementing IForceClose are closed through ForceClose instead
                            // of Close.
                            forceClose.ForceClose();
                        }
                        else
                        {
                            form.Close();
                        }
                    });
                }
                catch (Exception ex)
                {

                }
            }
        }
    }
}

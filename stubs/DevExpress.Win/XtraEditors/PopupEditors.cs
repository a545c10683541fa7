// Stand-ins for DevExpress.XtraEditors.PopupContainerEdit/PopupContainerControl, DateEdit, the spin
// editors SpinEdit and TimeEdit, HyperLinkEdit and ImageEdit (DevExpress is served by no registry).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>An editor whose dropdown is the PopupContainerControl of its Properties.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        protected override bool CloseOnOuterClick => Properties.CloseOnOuterMouseClick;
        protected override bool AcceptOnOuterClick => true;

        protected internal override Control CreatePopupContent()
        {
            var control = Properties.PopupControl;
            if (control == null) return null;
            control.OwnerEdit = this;
            var size = Properties.PopupFormSize.IsEmpty ? control.Size : Properties.PopupFormSize;
            control.Size = new Size(Math.Max(size.Width, Properties.PopupFormMinSize.Width), Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            return control;
        }

        protected internal override object GetPopupValue() => Properties.RaiseQueryResultValue(this, EditValue);
    }

    /// <summary>The panel a PopupContainerEdit drops down; OnLoaded runs once, when it is first shown.</summary>
    public class PopupContainerControl : PanelControl
    {
        bool loaded;

        public PopupContainerControl()
        {
            Visible = false;
            VisibleChanged += (s, e) => { if (Visible && Parent is PopupForm && !loaded) { loaded = true; OnLoaded(); } };
        }

        public PopupContainerEdit OwnerEdit { get; internal set; }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Visible = Parent is PopupForm;
        }

        protected virtual void OnLoaded() { }
    }

    public class DateEdit : PopupBaseEdit
    {
        MonthCalendar calendar;
        DateTimePicker timePicker;

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();

        public DateTime DateTime
        {
            get => EditValue is DateTime date ? date : DateTime.MinValue;
            set => EditValue = value;
        }

        bool TimeEditing => Properties.CalendarTimeEditing == DefaultBoolean.True;

        protected internal override Control CreatePopupContent()
        {
            var current = EditValue is DateTime date && !Properties.IsNullValue(date) ? date : DateTime.Today;
            // The dropdown is a WinForms MonthCalendar (with a DateTimePicker for the time) rather
            // than the DevExpress calendar, so CalendarView and VistaDisplayMode change nothing in
            // this popup.
            calendar = new MonthCalendar { MaxSelectionCount = 1, Location = new Point(0, 0) };
            if (Properties.MinValue > DateTime.MinValue) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue > Properties.MinValue) calendar.MaxDate = Properties.MaxValue;
            calendar.SetDate(current);
            var panel = new Panel { BackColor = SystemColors.Window };
            panel.Controls.Add(calendar);
            var size = calendar.Size;
            if (TimeEditing)
            {
                timePicker = new DateTimePicker
                {
                    Format = DateTimePickerFormat.Custom,
                    CustomFormat = Properties.CalendarTimeProperties.TimeFormat(true),
                    ShowUpDown = true,
                    Value = current,
                    Location = new Point(2, size.Height + 4),
                    Width = size.Width - 70
                };
                var ok = new Button { Text = "OK", Location = new Point(size.Width - 64, size.Height + 3), Width = 62 };
                ok.Click += (s, e) => ClosePopup();
                panel.Controls.Add(timePicker);
                panel.Controls.Add(ok);
                size.Height += timePicker.Height + 8;
            }
            else calendar.DateSelected += (s, e) => ClosePopup();
            panel.Size = size;
            return panel;
        }

        protected internal override object GetPopupValue()
        {
            if (calendar == null) return EditValue;
            var date = calendar.SelectionStart.Date;
            if (TimeEditing) return date + timePicker.Value.TimeOfDay;
            return EditValue is DateTime old && !Properties.IsNullValue(old) ? date + old.TimeOfDay : date;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyData == (Keys.Control | Keys.Delete) || e.KeyData == (Keys.Control | Keys.D0)) && Properties.AllowNullInput != DefaultBoolean.False && !Properties.ReadOnly)
            {
                EditValue = null;
                e.Handled = true;
            }
        }
    }

    /// <summary>A text editor whose first button spins the value up (upper half) or down (lower half), as do the arrow keys and the wheel.</summary>
    public class BaseSpinEdit : ButtonEdit
    {
        protected override void DrawButton(Graphics g, EditorButton button, Rectangle r)
        {
            if (Properties.Buttons.IndexOf(button) != 0) { base.DrawButton(g, button, r); return; }
            var up = new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
            var down = new Rectangle(r.X, up.Bottom, r.Width, r.Height - up.Height);
            var kind = button.Kind;
            button.SetKindForDrawing(ButtonPredefines.SpinUp);
            base.DrawButton(g, button, up);
            button.SetKindForDrawing(ButtonPredefines.SpinDown);
            base.DrawButton(g, button, down);
            button.SetKindForDrawing(kind);
        }

        int spinDirection;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var layout = ButtonLayout();
            spinDirection = 0;
            if (layout.Count > 0 && layout[0].Key == Properties.Buttons[0] && layout[0].Value.Contains(e.Location))
                spinDirection = e.Y < layout[0].Value.Y + layout[0].Value.Height / 2 ? 1 : -1;
            base.OnMouseDown(e);
        }

        protected internal override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (spinDirection != 0 && Properties.Buttons.IndexOf(button) == 0 && !Properties.ReadOnly) Spin(spinDirection);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Spin(1); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Spin(-1); e.Handled = true; }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (ContainsFocus && !Properties.ReadOnly) Spin(Math.Sign(e.Delta));
        }

        /// <summary>Steps the value up (1) or down (-1).</summary>
        protected virtual void Spin(int direction) { }
    }

    public class SpinEdit : BaseSpinEdit
    {
        public SpinEdit()
        {
            EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();

        public decimal Value
        {
            get => EditValue == null || EditValue is DBNull ? 0m : Convert.ToDecimal(EditValue);
            set => EditValue = Properties.Clamp(value);
        }

        protected override void Spin(int direction) => Value += direction * Properties.Increment;
    }

    public class TimeEdit : BaseSpinEdit
    {
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();

        public DateTime Time
        {
            get => EditValue is DateTime time ? time : DateTime.MinValue;
            set => EditValue = value;
        }

        /// <summary>Spins the hours while the caret is in the first part of the text, else the minutes.</summary>
        protected override void Spin(int direction)
        {
            var time = EditValue is DateTime t ? t : DateTime.Today;
            // Only hours and minutes spin in this stub. With the caret after the first colon, the
            // minutes step even when the caret is in the seconds. DevExpress's TimeEdit steps the
            // part under the caret instead.
            var separator = MaskBox.Text.IndexOf(':');
            var hours = separator < 0 || MaskBox.SelectionStart <= separator;
            EditValue = hours ? time.AddHours(direction) : time.AddMinutes(direction);
        }
    }

    /// <summary>Shows its value (or Properties.Caption) as a link; a click raises OpenLink and, unless handled, opens the link.</summary>
    public class HyperLinkEdit : ButtonEdit
    {
        public HyperLinkEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            MaskBox.Cursor = Cursors.Hand;
            MaskBox.Click += (s, e) => { if (Properties.SingleClick) Navigate(); };
            MaskBox.DoubleClick += (s, e) => { if (!Properties.SingleClick) Navigate(); };
        }

        public new RepositoryItemHyperLinkEdit Properties => (RepositoryItemHyperLinkEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemHyperLinkEdit();

        public event OpenLinkEventHandler OpenLink
        {
            add => Properties.OpenLink += value;
            remove => Properties.OpenLink -= value;
        }

        protected internal override void OnStyleChanged()
        {
            base.OnStyleChanged();
            if (MaskBox == null) return;
            MaskBox.ForeColor = Color.Blue;
            MaskBox.Font = new Font(Font, Font.Style | FontStyle.Underline);
        }

        void Navigate()
        {
            var e = new OpenLinkEventArgs(EditValue);
            Properties.RaiseOpenLink(this, e);
            var link = Convert.ToString(e.EditValue);
            if (!e.Handled && !string.IsNullOrEmpty(link)) Process.Start(link);
        }
    }

    /// <summary>Shows an image; the dropdown shows it at full size.</summary>
    public class ImageEdit : PopupBaseEdit
    {
        public new RepositoryItemImageEdit Properties => (RepositoryItemImageEdit)base.Properties;

        protected internal override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageEdit();

        protected internal override Control CreatePopupContent()
        {
            if (Properties.ShowDropDown == ShowDropDown.Never || !(EditValue is Image image)) return null;
            return new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.AutoSize, BackColor = SystemColors.Window };
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Common.WinAPI;
using DevExpress.XtraEditors;
using FenlaVio.Helpers;
using FenlaVio.Properties;
using FenlaVio.Screens.Common;

namespace FenlaVio.Dialogs
{
    /// <summary>
    /// Borderless dialog of the console: a title bar with the title and the control box (minimize,
    /// maximize, close) on top, and the content panel panelControl2 under it. The title bar moves
    /// the dialog; a resizable dialog is resized at its edges.
    /// </summary>
    public class BaseFormDialog : XtraForm, IControlBoxForm
    {
        /// <summary>
        /// Height of the title bar; the content panel starts under it.
        /// </summary>
        private const int TITLE_HEIGHT = 52;

        /// <summary>
        /// Width of the frame left, right and under the content panel.
        /// </summary>
        private const int FRAME = 3;

        protected PanelControl panelControl2;
        private readonly Panel _panelTitle;
        private readonly Label _lblTitle;
        private readonly Panel _btnClose;
        private readonly Panel _btnMaximize;
        private readonly Panel _btnMinimize;

        private Point _mouseDown;
        private bool _capture;
        private bool _closeBox;

        public Panel CloseButton => _btnClose;
        public Panel MinimizeButton => _btnMinimize;
        public Panel MaximizeButton => _btnMaximize;

        public bool IsResizable { get; set; }

        /// <summary>
        /// Set once the user has pressed the mouse on the title bar, that is once a move of the
        /// dialog is the user's own.
        /// </summary>
        protected bool MFirstClick { get; private set; }

        /// <summary>
        /// Shows the close button of the title bar.
        /// </summary>
        [DefaultValue(false)]
        public bool CloseBox
        {
            get => _closeBox;
            set
            {
                _closeBox = value;
                _btnClose.Visible = value;
                ArrangeButtons();
            }
        }

        public Rectangle LeftBorder => new Rectangle(0, 0, FormsHelper.BORDER, ClientSize.Height);
        public Rectangle RightBorder => new Rectangle(ClientSize.Width - FormsHelper.BORDER, 0, FormsHelper.BORDER, ClientSize.Height);
        public Rectangle TopBorder => new Rectangle(0, 0, ClientSize.Width, FormsHelper.BORDER);
        public Rectangle BottomBorder => new Rectangle(0, ClientSize.Height - FormsHelper.BORDER, ClientSize.Width, FormsHelper.BORDER);

        public BaseFormDialog()
        {
            SuspendLayout();
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 322);

            _panelTitle = new Panel
            {
                BackColor = Color.White,
                Location = new Point(0, 0),
                Size = new Size(ClientSize.Width, TITLE_HEIGHT),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Name = "panelTitle"
            };
            _lblTitle = new Label
            {
                AutoSize = false,
                AutoEllipsis = true,
                BackColor = Color.Transparent,
                ForeColor = GuiSettings.ForeColor,
                Font = new Font("Segoe UI", 12F),
                TextAlign = ContentAlignment.MiddleLeft,
                Location = new Point(15, 0),
                Size = new Size(ClientSize.Width - 160, TITLE_HEIGHT),
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Name = "lblTitle"
            };
            _btnClose = CreateControlBoxButton("btnClose", Resources.icon_close);
            _btnMaximize = CreateControlBoxButton("btnMaximize", Resources.icon_max);
            _btnMinimize = CreateControlBoxButton("btnMinimize", Resources.icon_min);
            _btnClose.Visible = false;
            _btnMaximize.Visible = false;
            _btnMinimize.Visible = false;

            _btnClose.MouseEnter += (s, e) => s.PanelChangeBackColor(GuiSettings.CloseButtonHoverColor);
            _btnClose.MouseLeave += (s, e) => s.PanelChangeBackColor(Color.Transparent);
            _btnMinimize.MouseEnter += (s, e) => s.PanelChangeBackColor(GuiSettings.ButtonHoverColor);
            _btnMinimize.MouseLeave += (s, e) => s.PanelChangeBackColor(Color.Transparent);
            _btnMaximize.MouseEnter += (s, e) => this.MaximizeMouseHover();
            _btnMaximize.MouseLeave += (s, e) => this.MaximizeMouseLeave();

            _panelTitle.Controls.Add(_lblTitle);
            _panelTitle.Controls.Add(_btnMinimize);
            _panelTitle.Controls.Add(_btnMaximize);
            _panelTitle.Controls.Add(_btnClose);
            foreach (Control control in new Control[] { _panelTitle, _lblTitle })
            {
                control.MouseDown += Title_MouseDown;
                control.MouseMove += Title_MouseMove;
                control.MouseUp += Title_MouseUp;
            }

            panelControl2 = new PanelControl
            {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Location = new Point(FRAME, TITLE_HEIGHT),
                Size = new Size(ClientSize.Width - 2 * FRAME, ClientSize.Height - TITLE_HEIGHT - FRAME),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Name = "panelControl2"
            };

            Controls.Add(panelControl2);
            Controls.Add(_panelTitle);
            ArrangeButtons();
            ResumeLayout(false);
        }

        private Panel CreateControlBoxButton(string name, Image image)
        {
            var button = new Panel
            {
                Name = name,
                Size = new Size(45, 29),
                BackColor = Color.Transparent,
                BackgroundImage = image,
                BackgroundImageLayout = ImageLayout.Center,
                Anchor = AnchorStyles.Top | AnchorStyles.Right
            };
            button.MouseClick += ControlBoxButton_MouseClick;
            return button;
        }

        /// <summary>
        /// Places the visible control box buttons from the right edge of the title bar.
        /// </summary>
        private void ArrangeButtons()
        {
            int right = _panelTitle.Width;
            foreach (var button in new[] { _btnClose, _btnMaximize, _btnMinimize })
            {
                if (!button.Visible)
                    continue;
                right -= button.Width;
                button.Location = new Point(right, 0);
            }
        }

        private void ControlBoxButton_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            if (sender == _btnClose)
                Close();
            else if (sender == _btnMaximize)
                this.Maximize();
            else if (sender == _btnMinimize)
                WindowState = FormWindowState.Minimized;
        }

        private void Title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            MFirstClick = true;
            _capture = true;
            _mouseDown = e.Location;
        }

        private void Title_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_capture || e.Button != MouseButtons.Left || WindowState == FormWindowState.Maximized)
                return;
            Location = new Point(Location.X + e.X - _mouseDown.X, Location.Y + e.Y - _mouseDown.Y);
        }

        private void Title_MouseUp(object sender, MouseEventArgs e)
        {
            _capture = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_panelTitle != null)
                ArrangeButtons();
        }

        protected override void WndProc(ref Message m)
        {
            // Edge resizing is offered only while the dialog is resizable and not maximized.
            if (!(WindowState != FormWindowState.Maximized && Win32.ProcessResizeMessage(this, ref m)))
                base.WndProc(ref m);
        }

        public void SetTextTitle(string title)
        {
            _lblTitle.Text = title;
            Text = title;
        }

        /// <summary>
        /// The panel that holds the dialog's content.
        /// </summary>
        public Control GetPanel() => panelControl2;

        public void SetMaxMinBoxesVisibility(bool visible)
        {
            _btnMaximize.Visible = visible;
            _btnMinimize.Visible = visible;
            ArrangeButtons();
        }

        /// <summary>
        /// Gives the dialog this height and width.
        /// </summary>
        public void SetHeightWidth(int height, int width)
        {
            Size = new Size(width, height);
        }

        /// <summary>
        /// Takes over what the screen asks of its dialog: its size (the best size it set, else its
        /// own size) for the content panel, whether it can be resized, and the minimize and
        /// maximize buttons.
        /// </summary>
        public void SetDialogParameters(IScreen screen)
        {
            if (screen == null)
                return;

            var contentSize = screen.IsBestSizeChanged ? screen.BestSize : screen.AsControl.Size;
            if (contentSize.Width > 0 && contentSize.Height > 0)
                ClientSize = new Size(contentSize.Width + 2 * FRAME, contentSize.Height + TITLE_HEIGHT + FRAME);

            IsResizable = screen.IsResizable;
            if (screen.IsMaxMinBoxesChanged)
                SetMaxMinBoxesVisibility(screen.IsMaxMinBoxesVisible);
        }
    }
}

/*
 * Shows another screen's title and description in two labels, or blanks both when given no screen.
 * Every label change goes through GuiContext.ChangeGuiControls.
 */
using System.Windows.Forms;

namespace FenlaVio.Screens.Common
{
    internal sealed partial class ContentHeaderScreen : Screen
    {
        #region Constructor

        public ContentHeaderScreen(Context.GuiContext guiContext) : base(guiContext)
        {
            InitializeComponent();

            // Starts with both labels empty, replacing the texts set in InitializeComponent.
            Clean();
        }

        #endregion


        #region Methods

        public void SetSourceScreen(IScreen screen)
        {
            // A null screen blanks the header instead of keeping the previous screen's texts.
            if (screen == null)
            {
                Clean();
            }
            else
            {
                SetTexts(screen);
            }
        }

        private void Clean()
        {
            GuiContext.ChangeGuiControls(_ => { _lblTitle.Text = string.Empty; _lblDescription.Text = string.Empty; });
        }

        private void SetTexts(IScreen screen)
        {
            GuiContext.ChangeGuiControls(_ =>
            {
                _lblTitle.Text = screen.GetTitle();
                _lblDescription.Text = screen.GetDescription();
            });
        }

        #endregion
    }
}

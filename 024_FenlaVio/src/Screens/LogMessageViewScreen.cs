using System.Windows.Forms;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;
using BranoMex.Entities.Db.Log;
namespace FenlaVio.Screens
{
    /// <summary>
    /// Screen for displaying a single log message.
    /// </summary>
    internal sealed partial class LogMessageViewScreen : Common.Screen
    {
        public override Control FirstControl
        {
            // Focus starts on the close button, since all other fields are read-only.
            get { return btnClose; }
        }

        /// <summary>
        /// Display the Details and its corresponding Message, Time and Source.
        /// </summary>
        /// <param name="screenController">quick access to <c>GuiContext</c> and common functionality</param>
        /// <param name="message">content of one line</param>
        public LogMessageViewScreen(ScreenController screenController, LogMessage message)
            : base(screenController.GuiContext)
        {
            // Must run first, because the editors assigned below are created here.
            InitializeComponent();
            // With a null message every field stays empty instead of throwing.
            _tDetails.Text = message?.Details; // Show detailed message.
            _tMessage.Text = message?.Message; // Show message.
            _tSource.Text = message?.Source; // Show source.
            // Invariant culture keeps the time text the same whatever language the user has
            // chosen; a null message leaves it empty.
            _tTime.Text = message?.Time.ToString(System.Globalization.CultureInfo.InvariantCulture);
            SetBestSize(700, 600);
        }

        /// <summary>
        /// Load the required language.
        /// </summary>
        protected override void LoadLanguage()
        {
            // These replace the designer's fixed English captions, including "Close".
            lciDetails.Text = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Details);
            lciMessage.Text = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Message);
            _lblSource.Text = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Source);
            _lblTime.Text = GuiContext.Tools.GetString(Localization.LogMessageViewScreen.Time);
            btnClose.Text = GuiContext.Tools.GetString(Localization.Common.Close);
        }

        /// <summary>
        /// Close button has been clicked.
        /// </summary>
        /// <param name="sender">control that has been clicked</param>
        /// <param name="e">parameter -> not used here</param>
        private void Close_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Screen that asks the user why a quarantined file was flagged by mistake, which program it
 * belongs to, and optional contact details, edited straight into the given view model. The
 * constructor keeps the view model, builds the designer layout and sets the preferred size.
 * LoadLanguage swaps the designer captions for localized text. LoadData binds each editor to a
 * view-model property and ties the Send button's Enabled state to IsOperationCanBeExecuted.
 */
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Quarantine.ViewModel;
using FenlaVio.Extensions;

namespace FenlaVio.Screens.Quarantine.View
{
    internal sealed partial class FalseDetectionControl : Screen
    {
        private readonly QuarantineFalseDetectedFileViewModel _quarantineFile;

        public FalseDetectionControl(IGuiContext guiContext, QuarantineFalseDetectedFileViewModel quarantineFile) :
            base(guiContext)
        {
            _quarantineFile = quarantineFile;

            // InitializeComponent creates the designer fields, so it must run before anything that
            // touches them.
            InitializeComponent();
            SetBestSize(690, 550);
        }

        protected override void LoadLanguage()
        {
            esiQuestion.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionDescription);
            lciText.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionQuestion);
            lciBelong.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionProgram);
            esiContacts.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionReply);
            lciEmail.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionEmail);
            lciName.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionName);
            bSend.Text = GuiContext.Tools.GetString(FenlaVio.Localization.QuarantineScreen.FalseDetectionSendButton);
            bCancel.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Cancel);
        }

        protected override void LoadData()
        {
            base.LoadData();
            // OnPropertyChanged writes every keystroke into the view model at once, not only when
            // focus leaves the editor.
            teBelong.AddDataBindings("Text", _quarantineFile, "Belongs", true, DataSourceUpdateMode.OnPropertyChanged);
            teName.AddDataBindings("Text", _quarantineFile, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            teEmail.AddDataBindings("Text", _quarantineFile, "Email", true, DataSourceUpdateMode.OnPropertyChanged);
            meText.AddDataBindings("Text", _quarantineFile, "Reason", true, DataSourceUpdateMode.OnPropertyChanged);
            // nameof lets the compiler check this property name, unlike the string names in the
            // bindings above.
            bSend.AddDataBindings("Enabled", _quarantineFile, nameof(_quarantineFile.IsOperationCanBeExecuted), true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}

using System;
using System.Drawing;
using FenlaVio.Context;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    /// <summary>
    /// Drop-down of a path editor: the list of environment variables. A double-click on a variable
    /// closes the popup and accepts it; the owner editor reads SelectedVariable.
    /// </summary>
    public class VariableContainerControl : PopupContainerControl
    {
        private readonly VariableListControl _variableListControl;

        public VariableContainerControl(IGuiContext context)
        {
            Size = new Size(450, 300);
            _variableListControl = new VariableListControl(context);
            _variableListControl.DoubleClick += VariableListControl_DoubleClick;
            ScreenDispatcher.GetInstance().SetScreen(this, () => _variableListControl, context.FormContext, true);
        }

        public string SelectedVariable => _variableListControl.SelectedVariable;

        private void VariableListControl_DoubleClick(object sender, EventArgs e)
        {
            OwnerEdit?.ClosePopup();
        }
    }
}

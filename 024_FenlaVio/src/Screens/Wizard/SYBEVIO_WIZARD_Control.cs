/*
 * Runs a two-step setup wizard, first email and then firewall exceptions, inside an inner panel
 * driven by its own ScreenController. Each step control gets a callback that loads the step after
 * the one currently shown, and the owner's completeWizard action ends the flow. The firewall step
 * is skipped when the firewall control reports it cannot be shown. On close, the inner panel is
 * released from the ScreenDispatcher.
 */
using System;
using System.Windows.Forms;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings;


namespace FenlaVio.Screens.Wizard
{
    public class WizardNewControl : Screen
    {
        public enum WizardControlStep { Email, Firewall, Completed }
        EmailControl _emailControl;
        FirewallExceptionsControl _fwExceptionsControl;
        readonly Action _completeWizard;
        readonly ScreenController _wizardScreenController;
        private DevExpress.XtraEditors.PanelControl pnlWizard;
        private DevExpress.XtraEditors.PanelControl pnlWizardControl;
        private System.ComponentModel.IContainer components = null;
        public WizardNewControl(ScreenController controller, Action completeWizard)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            _wizardScreenController = new ScreenController(GuiContext, pnlWizardControl);
            _completeWizard = completeWizard;
        }

        protected override void OnClose()
        {
            base.OnClose();
            ScreenDispatcher.GetInstance().Release(pnlWizardControl, GuiContext.FormContext);
        }

        protected override void LoadData()
        {
            LoadStep(WizardControlStep.Email);
        }

        protected WizardControlStep GetCurrentStep()
        {
            // Maps the shown control to a step. Anything that is neither the email nor the
            // firewall control, including nothing at all, counts as Completed.
            Object currentControl = _wizardScreenController.CurrentScreen;

            WizardControlStep step = WizardControlStep.Completed;

            if (currentControl is EmailControl)
                step = WizardControlStep.Email;
            if (currentControl is FirewallExceptionsControl)
                step = WizardControlStep.Firewall;

            return step;
        }

        protected void LoadStep(WizardControlStep step)
        {
            if (step == WizardControlStep.Email)
            {
                // The callback adds one to the current step, so Email advances to Firewall, and
                // Firewall advances to Completed.
                _emailControl = new EmailControl(_wizardScreenController, () => LoadStep(GetCurrentStep() + 1));
                _wizardScreenController.SwitchSynchronized(() => _emailControl);
            }

            if (step == WizardControlStep.Firewall)
            {
                _fwExceptionsControl = new FirewallExceptionsControl(_wizardScreenController, () => LoadStep(GetCurrentStep() + 1));
                // If the firewall step cannot be shown, the wizard finishes straight away without
                // calling Complete on the firewall control.
                if (_fwExceptionsControl.CanBeShowed())
                    _wizardScreenController.SwitchSynchronized(() => _fwExceptionsControl);
                else
                    _completeWizard();
            }

            if (step == WizardControlStep.Completed)
            {
                // The firewall control's Complete runs before the owner's completion action.
                _fwExceptionsControl.Complete();
                _completeWizard();
            }
        }

        public override Control FirstControl
        {
            // The outer panel, which holds the inner step panel, is what the screen exposes as its
            // first control.
            get { return pnlWizard; }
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
            this.pnlWizard = new DevExpress.XtraEditors.PanelControl();
            this.pnlWizardControl = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWizard)).BeginInit();
            this.pnlWizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWizardControl)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlWizard
            // 
            this.pnlWizard.Controls.Add(this.pnlWizardControl);
            this.pnlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWizard.Location = new System.Drawing.Point(0, 0);
            this.pnlWizard.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWizard.Name = "pnlWizard";
            this.pnlWizard.Size = new System.Drawing.Size(525, 375);
            this.pnlWizard.TabIndex = 0;
            // 
            // pnlWizardControl
            // 
            this.pnlWizardControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWizardControl.Location = new System.Drawing.Point(2, 2);
            this.pnlWizardControl.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWizardControl.Name = "pnlWizardControl";
            this.pnlWizardControl.Size = new System.Drawing.Size(521, 371);
            this.pnlWizardControl.TabIndex = 3;
            // 
            // WizardNewControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWizard);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WizardNewControl";
            this.Size = new System.Drawing.Size(525, 375);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWizard)).EndInit();
            this.pnlWizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWizardControl)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

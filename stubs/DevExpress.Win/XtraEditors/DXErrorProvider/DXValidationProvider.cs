// Stand-ins for DevExpress.XtraEditors.DXErrorProvider (DevExpress is served by no registry): an error
// provider that shows an icon with a message beside a control, and a validation provider that checks
// controls against their ValidationRule (in Auto mode whenever the control validates, e.g. through
// BaseEdit.DoValidate) and shows the rule's error for those that fail.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }
    public enum ValidationMode { Auto, Manual }

    public abstract class ValidationRule
    {
        public string ErrorText { get; set; } = "Invalid value";
        public ErrorType ErrorType { get; set; } = ErrorType.Default;

        public virtual bool Validate(Control control, object value) => true;
    }

    public class DXErrorProvider : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        readonly ErrorProvider provider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : this() { container?.Add(this); }

        public ContainerControl ContainerControl
        {
            get => provider.ContainerControl;
            set => provider.ContainerControl = value;
        }

        public void SetError(Control control, string errorText) => SetError(control, errorText, ErrorType.Default);

        /// <summary>
        /// The error type is dropped in this stub; DevExpress picks the error icon from it.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            if (control is BaseEdit edit) edit.ErrorText = errorText;
            else provider.SetError(control, errorText ?? string.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) provider.Dispose();
            base.Dispose(disposing);
        }
    }

    public class DXValidationProvider : DXErrorProvider, ISupportInitialize
    {
        readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        readonly List<Control> invalid = new List<Control>();

        public DXValidationProvider() { }
        public DXValidationProvider(IContainer container) : base(container) { }

        public ValidationMode ValidationMode { get; set; }
        /// <summary>When false, hidden controls count as valid.</summary>
        public bool ValidateHiddenControls { get; set; } = true;

        public void SetValidationRule(Control control, ValidationRule rule)
        {
            if (rule == null)
            {
                rules.Remove(control);
                control.Validating -= OnControlValidating;
                RemoveControlError(control);
                return;
            }
            if (!rules.ContainsKey(control)) control.Validating += OnControlValidating;
            rules[control] = rule;
        }

        void OnControlValidating(object sender, CancelEventArgs e)
        {
            // Rules run only from here, so Manual mode never checks them in this stub; DevExpress
            // offers a public Validate() for that.
            if (ValidationMode == ValidationMode.Auto && !Validate((Control)sender)) e.Cancel = true;
        }

        /// <summary>Checks one control against its rule and shows or clears its error.</summary>
        bool Validate(Control control)
        {
            if (!rules.TryGetValue(control, out var rule) || (!ValidateHiddenControls && !control.Visible)) return true;
            var value = control is BaseEdit edit ? edit.EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                return true;
            }
            if (!invalid.Contains(control)) invalid.Add(control);
            SetError(control, rule.ErrorText, rule.ErrorType);
            return false;
        }

        public IList<Control> GetInvalidControls() => invalid.AsReadOnly();

        public void RemoveControlError(Control control)
        {
            if (control == null) return;
            invalid.Remove(control);
            SetError(control, null);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

/*
 * Wraps a quarantine false-detection record for editing. The constructor copies Name, Email,
 * Belongs and Reason into bindable properties. Each setter writes a changed value back to the
 * wrapped record and recomputes IsOperationCanBeExecuted. That flag turns true only once both
 * Reason and Belongs hold non-whitespace text; Name and Email are written back but never affect
 * it.
 */
namespace FenlaVio.Screens.Quarantine.ViewModel
{
    using BranoMex.Contracts.Quarantine;

    using DevExpress.Mvvm;

    public class QuarantineFalseDetectedFileViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Edited in place: every accepted property change is copied straight into this object, so
        /// the caller's record always holds the latest input.
        /// </summary>
        private readonly QuarantineFalseDetectedFile _quarantineFile;

        #endregion

        #region Constructors and Destructors

        public QuarantineFalseDetectedFileViewModel(QuarantineFalseDetectedFile quarantineFile)
        {
            this._quarantineFile = quarantineFile;

            // Belongs and Reason are assigned last, so the final recomputation sees both. For
            // example, with Belongs "me" and Reason "spam", the Name and Belongs assignments
            // compute false (Reason is still null) and the Reason assignment computes true. A null
            // source value equals the default, so SetProperty skips its callback.
            this.Name = this._quarantineFile.Name;
            this.Email = this._quarantineFile.Email;
            this.Belongs = this._quarantineFile.Belongs;
            this.Reason = this._quarantineFile.Reason;
        }

        #endregion

        #region Public Properties

        public string Name
        {
            get
            {
                return this.GetProperty(() => this.Name);
            }
            set
            {
                this.SetProperty(
                    () => this.Name,
                    value,
                    () =>
                        {
                            // This callback runs only when the new value differs from the stored
                            // one, so setting the same text again neither touches the record nor
                            // recomputes the flag.
                            this._quarantineFile.Name = value;
                            this.UpdateOperationCanBeExcecuted();
                        });
            }
        }

        public string Email
        {
            get
            {
                return this.GetProperty(() => this.Email);
            }
            set
            {
                this.SetProperty(
                    () => this.Email,
                    value,
                    () =>
                        {
                            this._quarantineFile.Email = value;
                            this.UpdateOperationCanBeExcecuted();
                        });
            }
        }

        public string Belongs
        {
            get
            {
                return this.GetProperty(() => this.Belongs);
            }
            set
            {
                this.SetProperty(
                    () => this.Belongs,
                    value,
                    () =>
                        {
                            this._quarantineFile.Belongs = value;
                            this.UpdateOperationCanBeExcecuted();
                        });
            }
        }

        public string Reason
        {
            get
            {
                return this.GetProperty(() => this.Reason);
            }
            set
            {
                this.SetProperty(
                    () => this.Reason,
                    value,
                    () =>
                        {
                            this._quarantineFile.Reason = value;
                            this.UpdateOperationCanBeExcecuted();
                        });
            }
        }

        public bool IsOperationCanBeExecuted
        {
            get
            {
                return this.GetProperty(() => this.IsOperationCanBeExecuted);
            }
            set
            {
                this.SetProperty(() => this.IsOperationCanBeExecuted, value);
            }
        }

        #endregion

        #region Methods

        private void UpdateOperationCanBeExcecuted()
        {
            // Whitespace-only text counts as empty: Reason "x" with Belongs " " gives false.
            this.IsOperationCanBeExecuted = !string.IsNullOrWhiteSpace(this.Reason) && !string.IsNullOrWhiteSpace(this.Belongs);
        }

        #endregion
    }
}

/*
 * Presents one quarantined file as a bindable row. The constructor keeps the source QuarantineFile
 * as Model and copies its fields into change-notifying properties. UpdateModel later refreshes
 * only the submission time from a newer record with the same Quarantine identifier. IsSelected
 * holds the row's selection state, which QuarantineViewModel.Select sets.
 */
using System;

namespace FenlaVio.Screens.Quarantine.ViewModel
{
    using BranoMex.Contracts.Quarantine;
    using BranoMex.Interop;

    using DevExpress.Mvvm;
   
    public class QuarantineItemViewModel : ViewModelBase
    {
        #region Public Properties

        /// <summary>
        /// Model is the row's identity: QuarantineViewModel matches rows to service results by
        /// Model.Quarantine.
        /// </summary>
        public QuarantineFile Model { get; }

        public string Source
        {
            get
            {
                return this.GetProperty(() => this.Source);
            }
            set
            {
                this.SetProperty(() => this.Source, value);
            }
        }

        public string Detection
        {
            get
            {
                return this.GetProperty(() => this.Detection);
            }
            set
            {
                this.SetProperty(() => this.Detection, value);
            }
        }

        public Risk Risk
        {
            get
            {
                return this.GetProperty(() => this.Risk);
            }
            set
            {
                this.SetProperty(() => this.Risk, value);
            }
        }

        public DateTime FoundTime
        {
            get
            {
                return this.GetProperty(() => this.FoundTime);
            }
            set
            {
                this.SetProperty(() => this.FoundTime, value);
            }
        }

        public DateTime? Submitted
        {
            get
            {
                return this.GetProperty(() => this.Submitted);
            }
            set
            {
                // Dates before 1 January 2000 are stored as null, so DateTime.MinValue becomes
                // null. A null value compares false and stays null.
                this.SetProperty(() => this.Submitted, (value < new DateTime(2000, 1, 1)) ? null : value);
            }
        }

        public bool IsSelected
        {
            get
            {
                return this.GetProperty(() => this.IsSelected);
            }
            set
            {
                this.SetProperty(() => this.IsSelected, value);
            }
        }

        #endregion

        #region Constructors and Destructors

        public QuarantineItemViewModel(QuarantineFile item)
        {
            Model = item;
            LoadModel();
        }

        #endregion

        #region Methods

        private void LoadModel()
        {
            this.Source = this.Model.Source;
            this.Detection = this.Model.Detection;
            this.Risk = this.Model.Risk;
            this.FoundTime = this.Model.FoundTime;
            this.Submitted = this.Model.Submitted;
        }

        public void UpdateModel(QuarantineFile item)
        {
            // Only a record with the same Quarantine identifier may update this row; any other
            // throws InvalidOperationException.
            if (item.Quarantine != Model.Quarantine)
            {
                throw new InvalidOperationException();
            }

            // Only Submitted is refreshed; Source, Detection, Risk and FoundTime keep the values
            // read at construction. The model is written first, so the property goes through the
            // same pre-2000 rule as in LoadModel.
            Model.Submitted = item.Submitted;
            this.Submitted = this.Model.Submitted;
        }
        #endregion
    }
}

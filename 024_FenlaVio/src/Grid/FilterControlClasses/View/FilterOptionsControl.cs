/*
 * Binds a FilterTileViewModel to the name box, the default-view check box, the delete button and
 * the group-by lookup, and keeps one FilterConditionControl per condition in the table layout. The
 * constructor fills the lookup with localized column names. SetContext must run before the delete
 * button or check box is used, since their handlers read _filterTileViewModel. Later additions and
 * removals in the Conditions collection add or remove child controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Grid.FilterControlClasses.ViewModel;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FenlaVio.Grid.FilterControlClasses.View
{
	public partial class FilterOptionsControl : XtraUserControl
	{
		/// <summary>
		/// Set only while the binding formats or parses, so that setting Checked from code does not
		/// call SetAsDefaultSelected.
		/// </summary>
		bool isSkipCheckChangedEvent;
		readonly IGuiContext _context;
		FilterTileViewModel _filterTileViewModel;
		Dictionary<string, string> _localizedColumnNameDictionary;

		public FilterOptionsControl()
		{
			InitializeComponent();

			this.SetDefaultBackColor();

			// In the designer the constructor stops here, leaving _context, the dictionary and the
			// handlers unset.
			if (this.IsRealDesignerMode()) return;

			_context = ServiceContainer.Default.GetService<IGuiContext>();

			LoadLanguage();

			SetGui();
		}

		private void LoadLanguage()
		{
			_localizedColumnNameDictionary = new Dictionary<string, string>();
			foreach (var columnName in FilterConditionViewModel.GetVisibleColumnNames())
				_localizedColumnNameDictionary.Add(columnName, _context.Tools.GetString(typeof(ColumnsControl).GetValueByPropertyName<LocalString>(columnName)));
			// The empty key gives an empty GroupBy value a matching lookup row with blank text.
			_localizedColumnNameDictionary.Add(string.Empty, string.Empty);
		}

		private void SetGui()
		{
			// The lambda reads the field when clicked, so it acts on the view model from the
			// latest SetContext call.
			bDeleteFilter.Click += (sender, args) => { _filterTileViewModel.Delete(); };

			cheDefaultReport.CheckedChanged += CheckEdit_CheckChanged;

			cboField.SetUpDataSourceAndDropDownRows(_localizedColumnNameDictionary);
		}

		private void CheckEdit_CheckChanged(object sender, EventArgs e)
		{
			// Only a change to checked acts; unchecking by the user does nothing.
			if (!isSkipCheckChangedEvent && ((CheckEdit) sender).Checked)
			{
				_filterTileViewModel.SetAsDefaultSelected();
			}
		}

		public void SetContext(FilterTileViewModel filterTileViewModel)
		{
			// Detaching the previous view model keeps its condition changes from editing this
			// table.
			if (_filterTileViewModel != null)
			{
				_filterTileViewModel.Conditions.CollectionChanged -= Conditions_CollectionChanged;
			}

			_filterTileViewModel = filterTileViewModel;

			tlpTable.Controls.Clear();

			// Format and Parse both also set Checked to the opposite of CanBeSavedAsDefault: false
			// gives a disabled, checked box.
			var binding = new Binding(nameof(cheDefaultReport.Enabled), _filterTileViewModel, nameof(FilterTileViewModel.CanBeSavedAsDefault), true, DataSourceUpdateMode.OnPropertyChanged);
			binding.Format += SwitchCanBeSavedAsDefault;
			binding.Parse +=  SwitchCanBeSavedAsDefault;
			// Clearing first lets SetContext run again without binding Enabled twice.
			cheDefaultReport.DataBindings.Clear();
			cheDefaultReport.DataBindings.Add(binding);

			tFilterName.AddDataBindings(nameof(tFilterName.Text), _filterTileViewModel, nameof(_filterTileViewModel.Name));

			bDeleteFilter.AddDataBindings(nameof(Button.Enabled), _filterTileViewModel, nameof(_filterTileViewModel.CanBeDeleted));

			cboField.AddDataBindings(nameof(cboField.EditValue), _filterTileViewModel, nameof(_filterTileViewModel.GroupBy));

			_filterTileViewModel.Conditions.CollectionChanged += Conditions_CollectionChanged;
			foreach (var filterConditionViewModel in _filterTileViewModel.Conditions)
			{
				AddNewConditionControl(filterConditionViewModel);
			}
		}

		void SwitchCanBeSavedAsDefault(object sender, ConvertEventArgs e)
		{
			try
			{
				isSkipCheckChangedEvent = true;
				e.Value = (bool) e.Value;
				cheDefaultReport.Checked = !(bool) e.Value;
			}
			finally
			{
				isSkipCheckChangedEvent = false;
			}
		}

		void Conditions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Actions other than Add and Remove, such as Reset, are ignored and leave the existing
			// controls.
			switch (e.Action)
			{
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					foreach (var newElement in e.NewItems)
					{
						AddNewConditionControl((FilterConditionViewModel) newElement);
					}
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
					foreach (var oldElement in e.OldItems)
					{
						DeleteConditionControl((FilterConditionViewModel) oldElement);
					}
					break;
			}
		}

		void AddNewConditionControl(FilterConditionViewModel filterConditionViewModel)
		{
			tlpTable.Controls.Add(new FilterConditionControl(filterConditionViewModel));
		}

		void DeleteConditionControl(FilterConditionViewModel filterConditionViewModel)
		{
			foreach (var control in tlpTable.Controls)
			{
				if (!(control is FilterConditionControl fcc)) continue;
				// Matches by view model reference, so only the control built for that condition is
				// removed.
				if (filterConditionViewModel == fcc.ViewModel)
				{
					tlpTable.Controls.Remove(fcc);
				}
			}
		}
	}
}

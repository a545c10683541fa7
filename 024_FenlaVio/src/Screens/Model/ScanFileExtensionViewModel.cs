/*
 * Edits two extension lists, one for the specified filter and one for the except filter, through a
 * single bindable Extensions collection that shows whichever filter ActiveFilter selects. Each
 * time ActiveFilter is set, the entries in Extensions are first stored into the list of the filter
 * being left, and then Extensions is rebuilt from the list of the newly selected filter. LoadData
 * sets Extensions to null before it sets the lists, so this store step is skipped during loading.
 * GetScanFileExtensionFilter stores the current entries one last time and returns all three
 * values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Interop.Scan;
using DevExpress.Mvvm;
using DevExpress.XtraEditors.Controls;

namespace FenlaVio.Screens.Model
{

	public class ScanFileExtensionViewModel : ViewModelBase
	{
		private readonly IGuiContext _guiContext;
		#region Properties

		public string NewExtension
		{
			get { return GetProperty(() => NewExtension); }
			set { SetProperty(() => NewExtension, value); }
		}

		public List<string> SpecifiedExtensions
		{
			get { return GetProperty(() => SpecifiedExtensions); }
			set { SetProperty(() => SpecifiedExtensions, value); }
		}

		public List<string> ExceptExtensions
		{
			get { return GetProperty(() => ExceptExtensions); }
			set { SetProperty(() => ExceptExtensions, value); }
		}

		public ObservableCollection<string> Extensions
		{
			get { return GetProperty(() => Extensions); }
			// The callback runs when a different collection is assigned. When Extensions is null,
			// the comparison is null != 0, which is true.
			set { SetProperty(() => Extensions, value, () => RemoveButtonEnabled = Extensions?.Count != 0); }
		}

		public ScanFileExtenstionFilterType ActiveFilter
		{
			get { return GetProperty(() => ActiveFilter); }
			set
			{
				// Runs on every assignment, even of the same value. Extensions is first stored
				// into the list of the filter being left, then rebuilt from the stored list.
				if (Extensions != null)
				{
					// ActiveFilter still holds the old value here, because SetProperty has not run
					// yet.
					if (ActiveFilter == ScanFileExtenstionFilterType.Specified)
						SpecifiedExtensions = Extensions.ToList();
					else
						ExceptExtensions = Extensions.ToList();
				}
				SetProperty(() => ActiveFilter, value);
				// Runs even when SetProperty saw no change, so Extensions is always rebuilt from
				// the stored list.
				ActiveFilterChanged();
			}
		}

		public bool RemoveButtonEnabled
		{
			get { return GetProperty(() => RemoveButtonEnabled); }
			set { SetProperty(() => RemoveButtonEnabled, value); }
		}

		#endregion

		public ScanFileExtensionViewModel(IGuiContext guiContext, ScanFileExtensionFilter scanFileExtensionFilter)
		{
			_guiContext = guiContext;
			LoadData(scanFileExtensionFilter);
		}

		private void ActiveFilterChanged()
		{
			// Copies the stored list into a new collection, so edits stay apart from the stored
			// list until the next switch; the selected stored list must not be null.
			Extensions = (ActiveFilter == ScanFileExtenstionFilterType.Specified) ? new ObservableCollection<string>(SpecifiedExtensions) : new ObservableCollection<string>(ExceptExtensions);
		}

		public void LoadData(ScanFileExtensionFilter scanFileExtensionFilter)
		{
			// The null makes the ActiveFilter setter skip its store step, so the lists loaded next
			// are not overwritten by old entries.
			Extensions = null;
			SpecifiedExtensions = scanFileExtensionFilter.SpecifiedExtensions;
			ExceptExtensions = scanFileExtensionFilter.ExceptExtensions;
			ActiveFilter = scanFileExtensionFilter.ActiveFilter;
		}

		public IEnumerable<RadioGroupItem> GetRadioGroupItems()
		{
			// Values and texts are paired by index, so the two arrays must keep the same order.
			var values = new object[] { ScanFileExtenstionFilterType.Specified, ScanFileExtenstionFilterType.Except };
			var texts = new[] { _guiContext.Tools.GetString(ScanFileExtScreen.ScanSpecifiedExtensions), _guiContext.Tools.GetString(ScanFileExtScreen.ScanExceptExtensions) };
			return new List<RadioGroupItem>
			{
				new RadioGroupItem(values[0], texts[0]),
				new RadioGroupItem(values[1], texts[1]),
			};
		}

		/// <summary>
		/// The list of the active filter comes back as a new copy, and the other list comes back as
		/// the same instance held here.
		/// </summary>
		public ScanFileExtensionFilter GetScanFileExtensionFilter()
		{
			// Only the active filter's list takes the edited entries; the other list goes back as
			// it was last stored.
			if (ActiveFilter == ScanFileExtenstionFilterType.Specified)
			{
				SpecifiedExtensions = Extensions.ToList();
			}
			else
			{
				ExceptExtensions = Extensions.ToList();
			}

			return new ScanFileExtensionFilter
			{
				ActiveFilter = ActiveFilter,
				ExceptExtensions = ExceptExtensions,
				SpecifiedExtensions = SpecifiedExtensions
			};
		}

		/// <summary>
		/// Adds a leading dot if it is missing, so "exe" becomes ".exe". An entry that is already
		/// present, by case-sensitive Contains, is not added again. Adding ".exe" to [".doc",
		/// ".zip"] gives the sorted [".doc", ".exe", ".zip"].
		/// </summary>
		public void AddNewExtensionFilter(string extension)
		{
			if (string.IsNullOrWhiteSpace(extension))
				return;
			if (!extension.StartsWith("."))
			{
				extension = extension.Insert(0, ".");
			}
			List<string> tmpExtensions = Extensions.ToList();
			if (!tmpExtensions.Contains(extension))
			{
				tmpExtensions.Add(extension);
				tmpExtensions.Sort();
			}
			// Assigns a new collection, which runs the RemoveButtonEnabled callback; the input box
			// is emptied even when nothing was added.
			Extensions = new ObservableCollection<string>(tmpExtensions);
			NewExtension = string.Empty;
		}

		/// <summary>
		/// Removes in place from the shown collection, taking out the first exact, case-sensitive
		/// match of each entry; entries that are not present are ignored.
		/// </summary>
		public void RemoveExtensions(List<string> extensions)
		{
			foreach (var extension in extensions)
			{
				Extensions.Remove(extension);
			}
		}

	}
}

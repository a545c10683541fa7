/*
 * Holds the options and folder list of a custom scan as bindable properties for a DevExpress
 * screen. The constructor fills them from a CustomScanParameters, LoadSettings can replace them
 * from a file, and GetCustomScanParameters or SaveSettings turns them back into a new parameters
 * object. Scan folders come either from typed text, which is checked through the validation
 * provider, or from a folder dialog, and paths already in the list are refused. The last folders
 * used by the load, save and folder dialogs are written back to the application settings each time
 * a dialog is confirmed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Properties;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace FenlaVio.Screens.Model
{
	public class CustomScanViewModel : ViewModelBase
	{
		private readonly IGuiContext _guiContext;
		/// <summary>
		/// Editor whose Text is the typed scan path; ProceesAddScanPath reads it, clears its error
		/// and validates it through _validationProvider.
		/// </summary>
		private readonly BaseEdit _baseEdit;
		private readonly DXValidationProvider _validationProvider;
		#region Properties

		public bool ScanActiveRootkits
		{
			get { return GetProperty(() => ScanActiveRootkits); }
			set { SetProperty(() => ScanActiveRootkits, value); }
		}

		public bool ScanActiveMalware
		{
			get { return GetProperty(() => ScanActiveMalware); }
			set { SetProperty(() => ScanActiveMalware, value); }
		}

		public bool ScanMalwareTraces
		{
			get { return GetProperty(() => ScanMalwareTraces); }
			set { SetProperty(() => ScanMalwareTraces, value); }
		}

		public bool DetectPUPs
		{
			get { return GetProperty(() => DetectPUPs); }
			set { SetProperty(() => DetectPUPs, value); }
		}

		public bool ScanCompressedArchives
		{
			get { return GetProperty(() => ScanCompressedArchives); }
			set { SetProperty(() => ScanCompressedArchives, value); }
		}

		public bool ScanMailArchives
		{
			get { return GetProperty(() => ScanMailArchives); }
			set { SetProperty(() => ScanMailArchives, value); }
		}

		public bool ScanNtfsDateStreams
		{
			get { return GetProperty(() => ScanNtfsDateStreams); }
			set { SetProperty(() => ScanNtfsDateStreams, value); }
		}

		public bool UseFileExtensionFilter
		{
			get { return GetProperty(() => UseFileExtensionFilter); }
			set { SetProperty(() => UseFileExtensionFilter, value); }
		}

		public bool UseDirectDiskAccess
		{
			get { return GetProperty(() => UseDirectDiskAccess); }
			set { SetProperty(() => UseDirectDiskAccess, value); }
		}

		public string ScanPath
		{
			get { return GetProperty(() => ScanPath); }
			set { SetProperty(() => ScanPath, value); }
		}

		public List<string> IncludedExtensions
		{
			get { return GetProperty(() => IncludedExtensions); }
			set { SetProperty(() => IncludedExtensions, value); }
		}

		public List<string> ExcludedExtensions
		{
			get { return GetProperty(() => ExcludedExtensions); }
			set { SetProperty(() => ExcludedExtensions, value); }
		}

		public bool UseIncludedExtensions
		{
			get { return GetProperty(() => UseIncludedExtensions); }
			set { SetProperty(() => UseIncludedExtensions, value); }
		}

		public ObservableCollection<string> ScanPaths
		{
			get { return GetProperty(() => ScanPaths); }
			// The callback runs when a different collection instance is assigned; adds and removes
			// on the collection are tracked by the CollectionChanged handler in the constructor.
			set { SetProperty(() => ScanPaths, value, () => RemoveButtonEnabled = ScanPaths.Count != 0); }
		}

		public bool RemoveButtonEnabled
		{
			get { return GetProperty(() => RemoveButtonEnabled); }
			set { SetProperty(() => RemoveButtonEnabled, value); }
		}

		#endregion

		/// <summary>
		/// baseEdit and validationProvider are only used by ProceesAddScanPath; the parameters are
		/// copied in at once, so the screen opens with their values.
		/// </summary>
		public CustomScanViewModel(IGuiContext guiContext, CustomScanParameters customScanParameters, BaseEdit baseEdit, DXValidationProvider validationProvider)
		{
			_guiContext = guiContext;
			_baseEdit = baseEdit;
			_validationProvider = validationProvider;
			ScanPaths = new ObservableCollection<string>();
			// Attached before loading; loads fill this same collection, so the handler tracks them.
			ScanPaths.CollectionChanged += (sender, e) => RemoveButtonEnabled = ScanPaths.Count != 0;
			LoadCustomScanParameters(customScanParameters);
		}

		/// <summary>
		/// Copies an edited extension filter back into this model; both lists are taken as the same
		/// instances the filter holds.
		/// </summary>
		public void SetupScanFileFilter(BranoMex.Interop.Scan.ScanFileExtensionFilter scanFileFilter)
		{
			ExcludedExtensions = scanFileFilter.ExceptExtensions;
			IncludedExtensions = scanFileFilter.SpecifiedExtensions;
			// True only for the specified-extensions filter. UseFileExtensionFilter is left
			// unchanged.
			UseIncludedExtensions = scanFileFilter.ActiveFilter == BranoMex.Interop.Scan.ScanFileExtenstionFilterType.Specified;
		}

		/// <summary>
		/// Replaces every option with the values from customScanParameters. The path list is
		/// cleared and refilled item by item, so a null ScanPaths leaves it empty, while the two
		/// extension lists are assigned by reference.
		/// </summary>
		private void LoadCustomScanParameters(CustomScanParameters customScanParameters)
		{
			ScanPaths.Clear();
			if (customScanParameters.ScanPaths != null)
			{
				foreach (var scanPath in customScanParameters.ScanPaths)
					ScanPaths.Add(scanPath);
			}
			ScanActiveRootkits = customScanParameters.ScanActiveRootkits;
			ScanActiveMalware = customScanParameters.ScanActiveMalware;
			ScanMalwareTraces = customScanParameters.ScanMalwareTraces;
			DetectPUPs = customScanParameters.DetectPups;
			ScanCompressedArchives = customScanParameters.ScanCompressedArchives;
			ScanMailArchives = customScanParameters.ScanMailArchives;
			ScanNtfsDateStreams = customScanParameters.ScanNtfsDateStreams;
			UseFileExtensionFilter = customScanParameters.UseFileExtensionFilter;
			UseDirectDiskAccess = customScanParameters.UseDirectDiskAccess;
			IncludedExtensions = customScanParameters.IncludedExtensions;
			ExcludedExtensions = customScanParameters.ExcludedExtensions;
			UseIncludedExtensions = customScanParameters.UseIncludedExtensions;
		}

		/// <summary>
		/// The path list is copied with ToList, so later edits here do not change the result, but
		/// the extension lists are handed over as the same List instances this model holds.
		/// </summary>
		public CustomScanParameters GetCustomScanParameters()
		{
			var customScanParameters = new CustomScanParameters
			{
				ScanPaths = ScanPaths.ToList(),
				ScanActiveRootkits = ScanActiveRootkits,
				ScanActiveMalware = ScanActiveMalware,
				ScanMalwareTraces = ScanMalwareTraces,
				DetectPups = DetectPUPs,
				ScanCompressedArchives = ScanCompressedArchives,
				ScanMailArchives = ScanMailArchives,
				ScanNtfsDateStreams = ScanNtfsDateStreams,
				UseFileExtensionFilter = UseFileExtensionFilter,
				UseDirectDiskAccess = UseDirectDiskAccess,
				IncludedExtensions = IncludedExtensions,
				ExcludedExtensions = ExcludedExtensions,
				UseIncludedExtensions = UseIncludedExtensions
			};

			return customScanParameters;
		}

		/// <summary>
		/// Lets the user pick a settings file and loads it through LoadCustomScanParameters. A
		/// cancelled dialog or a missing file returns without any change.
		/// </summary>
		public void LoadSettings()
		{
			using (var dlg = new OpenFileDialog())
			{
				dlg.Title = _guiContext.Tools.GetString(CustomScanScreen.LoadSettingsTitle);
				dlg.Filter = _guiContext.Tools.GetString(CustomScanScreen.SettingFilter);
				dlg.InitialDirectory = Properties.Settings.Default.CustomScanSettingsDirectory;
				dlg.Multiselect = false;
				dlg.ValidateNames = true;

				if (dlg.ShowDialog() != DialogResult.OK || !File.Exists(dlg.FileName))
					return;
				// The folder is saved before the file is parsed, so it is kept as the next
				// starting folder even when the load fails.
				Properties.Settings.Default.CustomScanSettingsDirectory = Path.GetDirectoryName(dlg.FileName);
				Properties.Settings.Default.Save();

				try
				{
					var customScanXml = File.ReadAllText(dlg.FileName);
					// If reading or Deserialize throws, LoadCustomScanParameters is never reached
					// and the current values stay; the exception only goes to TryLogException.
					LoadCustomScanParameters(customScanXml.Deserialize<CustomScanParameters>(true));
				}
				catch (Exception ex)
				{
					_guiContext.TryLogException(ex);
				}
			}
		}

		/// <summary>
		/// Writes the current options, taken from GetCustomScanParameters, into the chosen file;
		/// StreamWriter(path) replaces any existing content.
		/// </summary>
		public void SaveSettings()
		{
			using (var dlg = new SaveFileDialog())
			{
				dlg.Title = _guiContext.Tools.GetString(CustomScanScreen.SaveSettingTitle);
				dlg.Filter = _guiContext.Tools.GetString(CustomScanScreen.SettingFilter);
				dlg.InitialDirectory = Properties.Settings.Default.CustomScanSettingsDirectory;

				if (dlg.ShowDialog() != DialogResult.OK) return;
				Properties.Settings.Default.CustomScanSettingsDirectory = Path.GetDirectoryName(dlg.FileName);
				Properties.Settings.Default.Save();
				try
				{
					var customScanParameters = GetCustomScanParameters();
					using (var writer = new StreamWriter(dlg.FileName))
					{
						writer.Write(customScanParameters.Serialize());
					}
				}
				catch (Exception ex)
				{
					// Write errors are logged and not shown; the saved starting folder has already
					// been updated at this point.
					_guiContext.TryLogException(ex);
				}
			}
		}

		/// <summary>
		/// The dialog opens at the folder last added this way. The choice is shown in ScanPath and
		/// passed to AddScanPath, which ignores it if it is blank or already listed.
		/// </summary>
		public void BrowseScanPath()
		{
			using (var dialog = new FolderBrowserDialog())
			{
				dialog.ShowNewFolderButton = true;
				dialog.Description = _guiContext.Tools.GetString(CustomScanScreen.UserDirectoryDialogTitle);
				dialog.SelectedPath = Properties.Settings.Default.AddCustomScanDirectory;
				if (dialog.ShowDialog() != DialogResult.OK) return;
				Properties.Settings.Default.AddCustomScanDirectory = dialog.SelectedPath;
				Properties.Settings.Default.Save();
				ScanPath = dialog.SelectedPath;
				AddScanPath(ScanPath);
			}
		}

		/// <summary>
		/// A blank entry or one already in the list opens the folder dialog instead; any other text
		/// is added only if the editor's validation passes.
		/// </summary>
		public void ProceesAddScanPath()
		{
			// Clears the error left by an earlier attempt before this entry is checked.
			_validationProvider.RemoveControlError(_baseEdit);
			bool isExists = IsAlreadyExists(_baseEdit.Text);
			// The non-short-circuit | evaluates both sides. For example, typing "C:\Data" while
			// "c:\data" is listed makes isExists true, so the browse dialog opens.
			if (string.IsNullOrWhiteSpace(_baseEdit.Text) | isExists)
			{
				BrowseScanPath();
			}
			else
			{
				if (_baseEdit.DoValidate())
				{
					AddScanPath(_baseEdit.Text);
				}
			}
		}

		/// <summary>
		/// Matching uses EqualsOrdinalIgnoreCase, so paths that differ only in letter case count as
		/// the same.
		/// </summary>
		public bool IsAlreadyExists(string scanPath)
		{
			return ScanPaths.Any(p => p.EqualsOrdinalIgnoreCase(scanPath));
		}

		/// <summary>
		/// Blank paths and paths already listed are skipped, so the list holds no two entries that
		/// EqualsOrdinalIgnoreCase treats as equal.
		/// </summary>
		public void AddScanPath(string scanPath)
		{
			if (!string.IsNullOrWhiteSpace(scanPath) && !IsAlreadyExists(scanPath))
			{
				ScanPaths.Add(scanPath);
			}
		}

		/// <summary>
		/// Collection.Remove uses default string equality, which is case-sensitive, and takes out
		/// the first match; a path not in the list is ignored.
		/// </summary>
		public void RemoveScanPaths(List<string> scanPaths)
		{
			foreach (var scanPath in scanPaths)
			{
				ScanPaths.Remove(scanPath);
			}
		}

		/// <summary>
		/// Empties only the text property; the folder list is unchanged.
		/// </summary>
		public void ClearScanPath()
		{
			ScanPath = string.Empty;
		}

	}
}

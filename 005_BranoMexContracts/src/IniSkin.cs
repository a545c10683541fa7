/*
 * Supplies branding strings read from the skin INI file's General section, falling back to
 * built-in defaults when the file did not load or a value is blank. The constructor reads the
 * values once and registers the instance in the default service container. It defers building the
 * license-type name table until LicenseTypesWithNames is first read.
 */
using System.Collections;
using System.Collections.Generic;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using DevExpress.Mvvm;

namespace BranoMex.Contracts
{
	public class IniSkin : ISkin
	{
		public string Refer { get; }

		public string CompanyShortName { get; }

		public string LORDEMEXName { get; }

		public string EAMName { get; }

		public IDictionary LicenseTypesWithNames => _licenseTypesWithNames.Value;

		private bool FileIsNotLoaded => _iniFile.FileIsNotLoaded;

		public IniSkin()
		{
			_iniFile = new IniFile(Common.Paths.SkinIniFullPath);

			Refer = GetString("refer", defaultValue: "");
			LORDEMEXName = GetString("eecname", "Ralnetro Enterprise Console");
			EAMName = GetString("eamname", "Ralnetro Anti-Malware");
			CompanyShortName = GetString("shortname", "Ralnetro");

			ServiceContainer.Default.RegisterService(this);
			// Lazy in its default mode builds the table once, on first access, even when several
			// threads read it at the same time.
			_licenseTypesWithNames = new System.Lazy<IDictionary>(GetLicenseTypesWithNames);
		}

		private IDictionary GetLicenseTypesWithNames()
		{
			var antimalware = GetString("eamname", "Ralnetro Anti-Malware");

			// When refer is "fensalio" (compared case-insensitively), only the two legacy (A2PE, A2SERVER) license
			// types are listed, both named after the configured eamname.
			return Refer.EqualsOrdinalIgnoreCase("fensalio")
				? new Dictionary<LicenseType, string>
				{
					{ LicenseType.A2PE, antimalware },
					{ LicenseType.A2SERVER, $"{antimalware} for Server" }
				}
				: new Dictionary<LicenseType, string>
				{
					{ LicenseType.EAM, "Ralnetro Anti-Malware Home" },
					{ LicenseType.EBS, "Ralnetro Business Security" },
					{ LicenseType.EES, "Ralnetro Enterprise Security" },
					{ LicenseType.EMS, "Ralnetro Mobile Security" },
					{ LicenseType.A2PE,"Ralnetro Anti-Malware (legacy)" },
					{ LicenseType.A2SERVER, $"{antimalware} for Server (legacy)" },
				};
		}

		/// <summary>
		/// Returns defaultValue without reading the file when the skin file did not load.
		/// </summary>
		public string GetString(string name, string defaultValue = "")
		{
			if (FileIsNotLoaded)
			{
				return defaultValue;
			}

			var serverNameLocal = _iniFile.GetString("General", name);
			// Whitespace-only values count as missing, so an entry that holds only blanks yields
			// the default.
			return !string.IsNullOrWhiteSpace(serverNameLocal) ? serverNameLocal : defaultValue;
		}

		private readonly IniFile _iniFile;
		private readonly System.Lazy<IDictionary> _licenseTypesWithNames;
	}
}

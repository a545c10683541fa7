/*
 * Maps anti-malware installer download actions and OS architectures to the values used to pick an
 * installer: bitness "32" or "64", the "Small" marker for installers without signatures, and the
 * matching EAMInstallerType. The four installer download actions are the only UrlActions values
 * these methods recognise.
 */
using BranoMex.Contracts.Tasks;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using System;

namespace BranoMex.Contracts
{
	public static class ArchitectureExtensions
	{
		public const string X32 = "32";
		public const string X64 = "64";
		public const string NO_SIGNATURE = "Small";
		public const string MSI_EXTENSION = ".msi";

		/// <summary>
		/// Returns an empty string for any action other than the four installer downloads.
		/// </summary>
		public static string GetBitVersion(this UrlActions urlAction)
		{
			var bitVersion = string.Empty;

			switch (urlAction)
			{
				case UrlActions.download_antimalware_msi_32:
				case UrlActions.download_antimalware_small_msi_32:
					bitVersion = X32;
					break;

				case UrlActions.download_antimalware_msi_64:
				case UrlActions.download_antimalware_small_msi_64:
					bitVersion = X64;
					break;
			}

			return bitVersion;
		}

		/// <summary>
		/// Unlike GetBitVersion, an unrelated action throws ArgumentOutOfRangeException instead of
		/// yielding an empty value.
		/// </summary>
		public static EAMInstallerType GetEAMInstallerType(this UrlActions urlActions)
		{
			switch (urlActions)
			{
				case UrlActions.download_antimalware_msi_32:
					return EAMInstallerType.SignatureX32;
				case UrlActions.download_antimalware_msi_64:
					return EAMInstallerType.SignatureX64;
				case UrlActions.download_antimalware_small_msi_32:
					return EAMInstallerType.NoSignatureX32;
				case UrlActions.download_antimalware_small_msi_64:
					return EAMInstallerType.NoSignatureX64;
				default:
					throw new ArgumentOutOfRangeException(nameof(urlActions), urlActions, null);
			}
		}

		public static string GetSizeName(this UrlActions urlAction)
		{
			if (urlAction == UrlActions.download_antimalware_small_msi_32 || urlAction == UrlActions.download_antimalware_small_msi_64)
			{
				return NO_SIGNATURE;
			}

			return string.Empty;
		}

		public static string GetSizeName(this EAMInstallerType eamInstallerType)
		{
			// HasFlag is true when every bit of the given value is set, so a combined value that
			// holds either no-signature flag also maps to Small.
			if (eamInstallerType.HasFlag(EAMInstallerType.NoSignatureX32) || eamInstallerType.HasFlag(EAMInstallerType.NoSignatureX64))
			{
				return NO_SIGNATURE;
			}

			return string.Empty;
		}

		/// <summary>
		/// Any value other than x86, including unknown values, maps to "64".
		/// </summary>
		public static string OSArchitectureToString(this OSArchitectureEnum osArchitectureEnum)
		{
			switch (osArchitectureEnum)
			{
				case OSArchitectureEnum.x86:
					return X32;
				case OSArchitectureEnum.x64:
					return X64;
				default:
					return X64;
			}
		}
	}
}

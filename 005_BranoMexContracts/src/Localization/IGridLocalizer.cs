using System;
using BranoMex.Entities.FriendlyProperties;

namespace BranoMex.Contracts.Localization
{
	/// <summary>
	/// Localized cell texts for grids; a null value gives an empty string.
	/// </summary>
	public interface IGridLocalizer
	{
		/// <summary>
		/// Shown where a time is missing.
		/// </summary>
		string NeverString { get; }
		string GetTableString(ConnectionStatus? connectionStatus);
		string GetTableString(ProtectionStatus? protectionStatus);
		string GetTableString(bool? state);
		string GetLocalizedString(Type localizationClass, string propertyName);
	}
}

using System.ServiceModel;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.EAMSettings
{
	/// <summary>
	/// Reads and changes the settings of the anti-malware agent on one computer.
	/// </summary>
	[ServiceContract]
	public interface IEAMSettingsProvider
	{
		/// <summary>
		/// Returns the agent's settings as a serialized settings data entry.
		/// </summary>
		[OperationContract]
		string GetComputerEAMSettings(Computer computer);

		[OperationContract]
		EAMSettingsResult ApplyEAMSettings(Computer computer, string settingsDataEntryXml);

		[OperationContract]
		EAMSettingsResult ResetEAMSettings(Computer computer);
	}
}

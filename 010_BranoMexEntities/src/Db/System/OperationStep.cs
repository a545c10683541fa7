/*
 * Maps a row of the OperationSteps table and also defines, in nested static classes, the fixed
 * step sets of the Scan, ChangeLicense, Update, Uninstall and Deploy operations. Each predefined
 * step packs its Operation's id and a per-operation action number into one key, so a step id alone
 * shows which operation it belongs to. Those instances are built on the first use of their nested
 * class, and each reads OperationId from an Operation field, so those Operation fields must
 * already be set then.
 */
using System.Runtime.Serialization;
using BranoMex.Entities.Localization;
using BLToolkit.DataAccess;


// ReSharper disable once CheckNamespace
namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "OperationSteps" )]
	public sealed class OperationStep : SystemEntity
	{
		/// <summary>
		/// Leaves every property at 0; the packed keys are only made by the private constructor.
		/// </summary>
		public OperationStep()
		{
		}

		/// <summary>
		/// Packs the key by shifting the operation id left 15 bits and ORing in the action number,
		/// so the lower 15 bits hold actionId; e.g. an OperationId of 3 with actionId 4 gives 3
		/// &lt;&lt; 15 = 98304, OR 4 = 98308.
		/// </summary>
		private OperationStep( Operation operation, long actionId )
		{
			// actionId must stay below 32768 or it spills into the operation bits: OperationId 1
			// with actionId 32768 gives 65536, the same key as OperationId 2 with actionId 0.
			OperationStepId = ( operation.OperationId << 15 ) | actionId;
			OperationId     = operation.OperationId;
			ActionId        = actionId;
		}

		public override long GetId()
		{
			return OperationStepId;
		}

		/// <summary>
		/// Identity and NonUpdatable sit on the key, so predefined steps carry their packed value
		/// from the private constructor.
		/// </summary>
		[DataMember]
		[PrimaryKey]
		[NonUpdatable]
		[Identity]
		public long OperationStepId { get; set; }

		[DataMember]
		[Reference( typeof( Operation ) )]
		public long OperationId { get; set; }

		[DataMember]
		public long ActionId { get; set; }

		/// <summary>
		/// Action numbers here are not in field order, and 2999 and 3999 still fit within the
		/// 15-bit action part; each number must differ from the others of the same operation or two
		/// steps share a key.
		/// </summary>
		public static class Scan
		{			
			public static readonly OperationStep StartOperation             = new OperationStep( Operation.Scan,            1 );
			public static readonly OperationStep SendScanMessage            = new OperationStep( Operation.Scan,            2 );
			public static readonly OperationStep WaitScanMessages           = new OperationStep( Operation.Scan,            3 );
			public static readonly OperationStep SendEAMInfoRequest         = new OperationStep( Operation.Scan,            4 );
			public static readonly OperationStep CheckingServiceStatus      = new OperationStep( Operation.Scan,            2999 );
			public static readonly OperationStep InitializePipe             = new OperationStep( Operation.Scan,            3999 );
			public static readonly OperationStep LoadSignatureDatabase      = new OperationStep( Operation.Scan,            6 );
			public static readonly OperationStep SetScanSettings            = new OperationStep( Operation.Scan,            11 );
			public static readonly OperationStep Disconnect                 = new OperationStep( Operation.Scan,            16 );
			public static readonly OperationStep ScanForRootKit             = new OperationStep( Operation.Scan,            17 );
			public static readonly OperationStep ScanMemory                 = new OperationStep( Operation.Scan,            18 );
			public static readonly OperationStep ScanTraces                 = new OperationStep( Operation.Scan,            19 );
			public static readonly OperationStep ScanCookies                = new OperationStep( Operation.Scan,            20 );
			public static readonly OperationStep ScanSystemFolders          = new OperationStep( Operation.Scan,            21 );
			public static readonly OperationStep WriteKeys                  = new OperationStep( Operation.Scan,            23 );
			public static readonly OperationStep UpdateComputerEAMInfo      = new OperationStep( Operation.Scan,            24 );
		}

		/// <summary>
		/// Steps of changing the license on a computer, numbered 1 to 4 under
		/// Operation.ChangeLicense.
		/// </summary>
		public static class ChangeLicense
		{
			public static readonly OperationStep StartOperation             = new OperationStep( Operation.ChangeLicense,   1 );
			public static readonly OperationStep CheckComputerConnected     = new OperationStep( Operation.ChangeLicense,   2 );
			public static readonly OperationStep ChangeCurrentLicense       = new OperationStep( Operation.ChangeLicense,   3 );
			public static readonly OperationStep FinishOperation            = new OperationStep( Operation.ChangeLicense,   4 );
		}

		/// <summary>
		/// Steps of updating the protection on a computer.
		/// </summary>
		public static class Update
		{
			/// <summary>
			/// Every nested class restarts its action numbers at 1; keys still differ across
			/// classes because each uses its own Operation in the upper bits.
			/// </summary>
			public static readonly OperationStep StartOperation             = new OperationStep( Operation.Update,          1 );
			public static readonly OperationStep LoadUpdateLibrary          = new OperationStep( Operation.Update,          2 );
			public static readonly OperationStep RunUpdate                  = new OperationStep( Operation.Update,          3 );
			public static readonly OperationStep StopUpdate                 = new OperationStep( Operation.Update,          4 );
		}

		/// <summary>
		/// Steps of removing the protection from a computer.
		/// </summary>
		public static class Uninstall
		{
			/// <summary>
			/// The four uninstall steps take action numbers 1 to 4 under Operation.Uninstall.
			/// </summary>
			public static readonly OperationStep WMILogin                   = new OperationStep( Operation.Uninstall,       1 );
			public static readonly OperationStep CheckForInstalledService   = new OperationStep( Operation.Uninstall,       2 );
			public static readonly OperationStep CallUninstall              = new OperationStep( Operation.Uninstall,       3 );
			public static readonly OperationStep WaitForServiceBeenUninstalled = new OperationStep( Operation.Uninstall,    4 );
		}

		/// <summary>
		/// Steps of deploying the protection to a computer, with action numbers 1 to 17 under
		/// Operation.Deploy; the fields pair up, such as SetMsiAlwaysElevated with
		/// UnSetMsiAlwaysElevated and ShareFolder with DeleteShare.
		/// </summary>
		public static class Deploy
		{
			public static readonly OperationStep CheckComputerConnected     = new OperationStep( Operation.Deploy,          1 );
			public static readonly OperationStep WMILogin                   = new OperationStep( Operation.Deploy,          2 );
			public static readonly OperationStep CheckPrerequisites         = new OperationStep( Operation.Deploy,          3 );
			public static readonly OperationStep SetMsiAlwaysElevated       = new OperationStep( Operation.Deploy,          4 );
			public static readonly OperationStep CreateFolder               = new OperationStep( Operation.Deploy,          5 );
			public static readonly OperationStep HideFolder                 = new OperationStep( Operation.Deploy,          6 );
			public static readonly OperationStep ShareFolder                = new OperationStep( Operation.Deploy,          7 );
			public static readonly OperationStep CopyPackage                = new OperationStep( Operation.Deploy,          8 );
			public static readonly OperationStep CopyFile                   = new OperationStep( Operation.Deploy,          9 );
			public static readonly OperationStep InstallAntimalware         = new OperationStep( Operation.Deploy,          10 );
			public static readonly OperationStep ConnectCommService         = new OperationStep( Operation.Deploy,          11 );
			public static readonly OperationStep DisconnectAntimalware      = new OperationStep( Operation.Deploy,          12 );
			public static readonly OperationStep CheckComserviceStatus      = new OperationStep( Operation.Deploy,          13 );
			public static readonly OperationStep DeleteShare                = new OperationStep( Operation.Deploy,          14 );
			public static readonly OperationStep DeleteFolder               = new OperationStep( Operation.Deploy,          15 );
			public static readonly OperationStep UnSetMsiAlwaysElevated     = new OperationStep( Operation.Deploy,          16 );
			public static readonly OperationStep WaitAntimalwareConnected   = new OperationStep( Operation.Deploy,          17 );
		}
	}
}

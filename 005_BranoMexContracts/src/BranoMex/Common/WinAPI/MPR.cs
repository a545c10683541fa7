using System;
using System.Runtime.InteropServices;

namespace BranoMex.Common.WinAPI
{
	/// <summary>
	/// Network resource enumeration of the Windows Multiple Provider Router (mpr.dll); only what
	/// the workgroup discovery calls. Windows only: elsewhere the calls throw DllNotFoundException.
	/// </summary>
	public static class MPR
	{
		public enum WNetRscScope : uint
		{
			RESOURCE_CONTEXT = 0x00000005
		}

		public enum WNetRscType : uint
		{
			RESOURCETYPE_ANY = 0x00000000
		}

		public enum WNetRscUsage : uint
		{
			/// <summary>
			/// RESOURCEUSAGE_CONNECTABLE | RESOURCEUSAGE_CONTAINER | RESOURCEUSAGE_ATTACHED.
			/// </summary>
			RESOURCEUSAGE_ALL = 0x00000013
		}

		/// <summary>
		/// The NETRESOURCE structure.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public class NetResource
		{
			public uint Scope;
			public uint Type;
			public uint DisplayType;
			public uint Usage;
			public string LocalName;
			public string RemoteName;
			public string Comment;
			public string Provider;
		}

		[DllImport("mpr.dll", CharSet = CharSet.Auto)]
		public static extern int WNetOpenEnum(WNetRscScope dwScope, WNetRscType dwType, WNetRscUsage dwUsage, NetResource lpNetResource, out IntPtr lphEnum);

		[DllImport("mpr.dll", CharSet = CharSet.Auto)]
		public static extern int WNetEnumResource(IntPtr hEnum, ref int lpcCount, IntPtr lpBuffer, ref int lpBufferSize);

		[DllImport("mpr.dll")]
		public static extern int WNetCloseEnum(IntPtr hEnum);
	}
}

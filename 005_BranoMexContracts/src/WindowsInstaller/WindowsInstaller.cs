using System.Runtime.InteropServices;

// The COM reference "Microsoft Windows Installer Object Library" (msi.dll) that the project
// imported: the dispatch interfaces of the objects LocalFileSynchronizationTask calls, with the
// dispatch ids of the type library. Windows only; elsewhere creating the Installer fails.
namespace WindowsInstaller
{
	[ComImport, Guid("000C1090-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Installer
	{
		[DispId(4)]
		Database OpenDatabase(string DatabasePath, [MarshalAs(UnmanagedType.Struct)] object OpenMode);
	}

	[ComImport, Guid("000C109D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Database
	{
		[DispId(3)]
		View OpenView(string Sql);
	}

	[ComImport, Guid("000C109C-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface View
	{
		[DispId(1)]
		void Execute(Record Params = null);

		[DispId(2)]
		Record Fetch();
	}

	[ComImport, Guid("000C1093-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Record
	{
		[DispId(1)]
		string this[int Field] { get; set; }
	}
}

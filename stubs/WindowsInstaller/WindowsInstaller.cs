using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

// Stand-in for the COM reference "Microsoft Windows Installer Object Library" (msi.dll) that the project
// imported: the dispatch interfaces of the objects LocalFileSynchronizationTask calls, with the dispatch ids of
// the type library. Mono cannot activate COM objects, so Installer is created as its coclass InstallerClass,
// which reads MSI databases through libmsi (libmsi.so.0 of Debian's msitools).
namespace WindowsInstaller
{
	[ComImport, Guid("000C1090-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[CoClass(typeof(InstallerClass))]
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
		string this[int Field] { get; }
	}

	/// <summary>The Installer object; a database opens read-only (mode 0, msiOpenDatabaseModeReadOnly).</summary>
	public class InstallerClass : Installer
	{
		public Database OpenDatabase(string DatabasePath, object OpenMode)
		{
			if (Convert.ToInt32(OpenMode) != 0)
				throw new NotSupportedException("Only read-only databases are opened (mode 0).");
			return new DatabaseObject(Libmsi.Check(Libmsi.libmsi_database_new(DatabasePath, Libmsi.ReadOnly, null, out var error), error));
		}
	}

	class DatabaseObject : Database
	{
		readonly Libmsi.Handle database;

		internal DatabaseObject(Libmsi.Handle database) { this.database = database; }

		public View OpenView(string Sql) => new ViewObject(Libmsi.Check(Libmsi.libmsi_query_new(database, Sql, out var error), error));
	}

	class ViewObject : View
	{
		readonly Libmsi.Handle query;

		internal ViewObject(Libmsi.Handle query) { this.query = query; }

		public void Execute(Record Params = null)
		{
			if (Params != null)
				throw new NotSupportedException("Queries take no parameters here.");
			if (!Libmsi.libmsi_query_execute(query, IntPtr.Zero, out var error))
				Libmsi.Throw(error);
		}

		/// <summary>The next row, or null after the last one.</summary>
		public Record Fetch()
		{
			var record = Libmsi.libmsi_query_fetch(query, out var error);
			if (record.IsInvalid)
			{
				record.Dispose();
				Libmsi.FreeError(error);
				return null;
			}
			return new RecordObject(record);
		}
	}

	class RecordObject : Record
	{
		readonly Libmsi.Handle record;

		internal RecordObject(Libmsi.Handle record) { this.record = record; }

		/// <summary>Field 1 is the first column.</summary>
		public string this[int Field]
		{
			get
			{
				var text = Libmsi.libmsi_record_get_string(record, (uint)Field);
				try { return Marshal.PtrToStringAnsi(text); }
				finally { Libmsi.g_free(text); }
			}
		}
	}

	static class Libmsi
	{
		const string Library = "libmsi.so.0";
		internal const uint ReadOnly = 1;

		/// <summary>A libmsi object (a GObject), unreferenced when released.</summary>
		internal sealed class Handle : SafeHandleZeroOrMinusOneIsInvalid
		{
			public Handle() : base(true) { }

			protected override bool ReleaseHandle()
			{
				g_object_unref(handle);
				return true;
			}
		}

		/// <summary>The object, or the libmsi error (a GError: domain, code, message) as a COMException.</summary>
		internal static Handle Check(Handle result, IntPtr error)
		{
			if (result.IsInvalid)
			{
				result.Dispose();
				Throw(error);
			}
			return result;
		}

		internal static void Throw(IntPtr error)
		{
			var message = error == IntPtr.Zero ? "libmsi failed" : Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(error, 8));
			FreeError(error);
			throw new COMException(message);
		}

		internal static void FreeError(IntPtr error)
		{
			if (error != IntPtr.Zero)
				g_error_free(error);
		}

		[DllImport(Library)]
		internal static extern Handle libmsi_database_new(string path, uint flags, string persist, out IntPtr error);

		[DllImport(Library)]
		internal static extern Handle libmsi_query_new(Handle database, string query, out IntPtr error);

		[DllImport(Library)]
		internal static extern bool libmsi_query_execute(Handle query, IntPtr record, out IntPtr error);

		[DllImport(Library)]
		internal static extern Handle libmsi_query_fetch(Handle query, out IntPtr error);

		[DllImport(Library)]
		internal static extern IntPtr libmsi_record_get_string(Handle record, uint field);

		[DllImport("libglib-2.0.so.0")]
		internal static extern void g_free(IntPtr memory);

		[DllImport("libglib-2.0.so.0")]
		static extern void g_error_free(IntPtr error);

		[DllImport("libgobject-2.0.so.0")]
		static extern void g_object_unref(IntPtr instance);
	}
}

using BranoMex.Common;

namespace BranoMex.Contracts
{
	public sealed partial class TempFile
	{
		/// <summary>
		/// Deletes the temporary file; a failure to delete is logged, not thrown.
		/// </summary>
		public void Dispose() => Name.DeleteFileWithoutExceptions(_tools.LogException);
	}
}

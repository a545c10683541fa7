using System.IO;

namespace BranoMex.Server
{
    public partial class EnterpriseStreamService
    {
        /// <summary>
        /// Opens the file for reading; the file is deleted when the stream is closed, that is once
        /// it has been sent.
        /// </summary>
        private static Stream GetStreamAndDeleteFile(string file)
        {
            return new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Delete, 4096, FileOptions.DeleteOnClose);
        }
    }
}

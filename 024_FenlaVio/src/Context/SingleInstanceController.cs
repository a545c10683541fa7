using System;
using System.IO;
using System.Threading;
using BranoMex.Common.WinAPI;
using FenlaVio.WinAPI;

namespace FenlaVio.Context
{
    public sealed class SingleInstanceController : IDisposable
    {
        private const int HwndBroadcast = 0xFFFF;

        private readonly Mutex _mutex;
        private readonly string _id;
        private FileStream _lockFile;
        private volatile bool _owner;

        public SingleInstanceController(string id)
        {
            _id = id;
            // If this call creates the mutex, the thread already owns it, so WaitOne in GetAccess
            // succeeds at once. In a second process it fails.
            _mutex = new Mutex(true, id);
            _owner = false;
        }

        /// <summary>
        ///     Used for the first call.
        /// </summary>
        /// <returns></returns>
        public bool GetAccess()
        {
            // With a zero timeout a second instance does not wait. It broadcasts WmShowme to all
            // top-level windows and reports false.
            if (!_mutex.WaitOne(TimeSpan.Zero, true) || !LockInstanceFile())
            {
                //Sends message to all GUI.
                try
                {
                    User32.PostMessage((IntPtr) HwndBroadcast, Win32.WmShowme, IntPtr.Zero, IntPtr.Zero);
                }
                catch (Exception)
                {
                    // Without user32 (outside Windows) the running copy is not brought forward.
                }

                // Closes the second process.
                return false;
            }
            _owner = true;
            return true;
        }

        /// <summary>
        /// Under Mono a named mutex is seen only inside its own process, so there a lock on a file
        /// named after the identifier keeps a second copy out as well.
        /// </summary>
        private bool LockInstanceFile()
        {
            if (Type.GetType("Mono.Runtime") == null)
                return true;

            try
            {
                _lockFile = new FileStream(Path.Combine(Path.GetTempPath(), _id + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                _lockFile.Lock(0, 1);
                return true;
            }
            catch (IOException)
            {
                _lockFile?.Dispose();
                _lockFile = null;
                return false;
            }
        }

        /// <summary>
        ///     Should be called after all resources has been closed.
        /// </summary>
        public void Dispose()
        {
            _lockFile?.Dispose();
            // Releases only after a successful GetAccess, because ReleaseMutex throws on a thread
            // that does not own the mutex.
            if (_owner)
            {
                _mutex.ReleaseMutex();
            }
        }
    }
}

/*
 * Serializable bag of connection details (host, port, object name, an uninstall flag and an
 * integer error code) with no behavior of its own.
 */
using System;

namespace BranoMex.Messages.Structures.AdditionalInfo
{
    [Serializable]
    public class CommConnectionInfo
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string ObjectName { get; set; }
        public bool InUninstall { get; set; }
        public int Error { get; set; }
    }
}

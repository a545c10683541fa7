// Stand-in for the exceptions of nsoftware IP*Works (IPWorksException and the per-component ones), each carrying an error Code.
using System;

namespace nsoftware.IPWorks
{
    public class IPWorksException : Exception
    {
        public int Code { get; }

        public IPWorksException(int code, string message, Exception inner = null)
            : base(message, inner)
        {
            Code = code;
        }
    }

    public class IPWorksIpdaemonException : IPWorksException
    {
        public IPWorksIpdaemonException(int code, string message, Exception inner = null) : base(code, message, inner)
        {
        }
    }

    public class IPWorksHtmlmailerException : IPWorksException
    {
        public IPWorksHtmlmailerException(int code, string message, Exception inner = null) : base(code, message, inner)
        {
        }
    }

    public class IPWorksCertmgrException : IPWorksException
    {
        public IPWorksCertmgrException(int code, string message, Exception inner = null) : base(code, message, inner)
        {
        }
    }

    /// <summary>The error codes this stand-in raises (the numbers the callers map to messages).</summary>
    internal static class ErrorCodes
    {
        public const int FirewallError = 118;
        public const int NotReady = 135;
        public const int SmtpProtocolError = 161;
        public const int CommunicationError = 162;
        public const int SpecifyServer = 163;
        public const int SpecifySender = 164;
        public const int SpecifyRecipient = 165;
        public const int Timeout = 201;
        public const int ServerCertificateUnusable = 223;
        public const int CannotOpenStore = 271;
        public const int CannotFindCertificate = 272;
        public const int HandshakeError = 276;
        public const int CertificateRejected = 280;
        public const int CouldNotOpenFile = 303;
        public const int InvalidConnectionId = 315;
        public const int NoPrivateKey = 316;
        public const int UnsupportedSetting = 317;

        public static int FromSocket(System.Net.Sockets.SocketException e) => (int) e.SocketErrorCode;
    }
}

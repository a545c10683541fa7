// Stand-in for the managed anti-malware client (EAM): its command line. What the client says about itself (computer,
// domain, user, licence), where its certificate comes from, what it sends once the server has accepted it, and how it
// answers the server's commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using BranoMex.Messages.Structures.LicenseMessage;

namespace ManagedClient
{
    public sealed class ClientOptions
    {
        public const string Usage =
@"ManagedClient.exe: plays a managed anti-malware client (EAM) against the server's SSL daemon.

  --host NAME             server (default localhost, or the Server of the package)
  --port N                SSL daemon port (default 8082, or the Port of the package)
 Client certificate (one of):
  --package PATH          installation package: a folder, a zip (Package.dat) or an InstallInfo XML file
                          beside LORDEMEX.Client.pfx; gives certificate, password, token, server, port, licence
  --pfx FILE [--password P]   a client certificate (PFX) the server issued
  --issue-cert DIR        issue one from the server's CA in this machine's store (as the server's packager does
                          with BranoMex.CertManager) into DIR/LORDEMEX.Client.pfx and DIR/LORDEMEX.Public.cer
  --ca FILE               the server's public CA certificate (LORDEMEX.Public.cer) to check the server against
 What the client says:
  --name NAME --domain DOMAIN --user USER --os TEXT --license KEY --unique-name ID --version V --token TOKEN
 What it sends once the server has accepted it:
  --send FILE             CommunicationMessage XML (one or more, each may end in [END_OF_MESSAGE]); repeatable
  --send-xml XML          the same, inline; repeatable
 How it answers:
  --scan-infection NAME|OBJECT      an infection each scan reports; repeatable
  --scan-seconds N        how long a scan runs before COMPLETED (default 1)
  --quarantine QFILE|ORIGINAL|DETECTION   an item in the client's quarantine; repeatable
  --quick-result N        Result of quick command answers (default 0)
  --settings-result N     Result of ModifiedEAMSettingsResult (default 0)
  --license-result TYPE[:STATUS]    answer to a licence change (default Ok:Valid)
 Run:
  --exit-after SECONDS    disconnect and end after that long (default: run until the server disconnects or Ctrl+C)
  --verbose               print every message's XML";

        public string Host { get; set; }
        public int? Port { get; set; }

        public string Package { get; set; }
        public string Pfx { get; set; }
        public string Password { get; set; }
        public string IssueCertDirectory { get; set; }
        public string CaFile { get; set; }

        public string ComputerName { get; set; } = Environment.MachineName;
        public string DomainName { get; set; }
        public string UserName { get; set; } = Environment.UserName;
        public string OperationSystem { get; set; } = Environment.OSVersion.ToString();
        public string LicenseKey { get; set; }
        public string UniqueName { get; set; }
        public string Version { get; set; } = typeof(ClientOptions).Assembly.GetName().Version.ToString();
        public string Token { get; set; }

        /// <summary>Raw message XML (one or more messages) sent once the server has accepted the client.</summary>
        public List<string> Messages { get; } = new List<string>();

        public List<string[]> ScanInfections { get; } = new List<string[]>();
        public double ScanSeconds { get; set; } = 1;
        public List<string[]> Quarantine { get; } = new List<string[]>();
        public int QuickCommandResult { get; set; }
        public int SettingsResult { get; set; }
        public ChangeLicenseResultType LicenseResultType { get; set; } = ChangeLicenseResultType.Ok;
        public BranoMex.Entities.Db.System.LicenseInfoSubType LicenseResultStatus { get; set; } = BranoMex.Entities.Db.System.LicenseInfoSubType.Valid;

        public double? ExitAfterSeconds { get; set; }
        public bool Verbose { get; set; }

        /// <summary>Throws ArgumentException on an unknown or incomplete option.</summary>
        public static ClientOptions Parse(string[] args)
        {
            var o = new ClientOptions();
            for (var i = 0; i < args.Length; i++)
            {
                var name = args[i];
                Func<string> value = () =>
                {
                    if (++i >= args.Length) throw new ArgumentException($"{name} needs a value");
                    return args[i];
                };
                switch (name.ToLowerInvariant())
                {
                    case "--host": o.Host = value(); break;
                    case "--port": o.Port = int.Parse(value(), CultureInfo.InvariantCulture); break;
                    case "--package": o.Package = value(); break;
                    case "--pfx": o.Pfx = value(); break;
                    case "--password": o.Password = value(); break;
                    case "--issue-cert": o.IssueCertDirectory = value(); break;
                    case "--ca": o.CaFile = value(); break;
                    case "--name": o.ComputerName = value(); break;
                    case "--domain": o.DomainName = value(); break;
                    case "--user": o.UserName = value(); break;
                    case "--os": o.OperationSystem = value(); break;
                    case "--license": o.LicenseKey = value(); break;
                    case "--unique-name": o.UniqueName = value(); break;
                    case "--version": o.Version = value(); break;
                    case "--token": o.Token = value(); break;
                    case "--send": o.Messages.Add(File.ReadAllText(value())); break;
                    case "--send-xml": o.Messages.Add(value()); break;
                    case "--scan-infection": o.ScanInfections.Add(Split(value(), 2, name)); break;
                    case "--scan-seconds": o.ScanSeconds = double.Parse(value(), CultureInfo.InvariantCulture); break;
                    case "--quarantine": o.Quarantine.Add(Split(value(), 3, name)); break;
                    case "--quick-result": o.QuickCommandResult = int.Parse(value(), CultureInfo.InvariantCulture); break;
                    case "--settings-result": o.SettingsResult = int.Parse(value(), CultureInfo.InvariantCulture); break;
                    case "--license-result":
                        var parts = value().Split(':');
                        o.LicenseResultType = (ChangeLicenseResultType)Enum.Parse(typeof(ChangeLicenseResultType), parts[0], true);
                        if (parts.Length > 1)
                            o.LicenseResultStatus = (BranoMex.Entities.Db.System.LicenseInfoSubType)Enum.Parse(typeof(BranoMex.Entities.Db.System.LicenseInfoSubType), parts[1], true);
                        break;
                    case "--exit-after": o.ExitAfterSeconds = double.Parse(value(), CultureInfo.InvariantCulture); break;
                    case "--verbose": o.Verbose = true; break;
                    default: throw new ArgumentException("unknown option " + name);
                }
            }
            if (o.Package == null && o.Pfx == null && o.IssueCertDirectory == null)
                throw new ArgumentException("a client certificate is needed: --package, --pfx or --issue-cert");
            return o;
        }

        private static string[] Split(string text, int count, string option)
        {
            var parts = text.Split('|');
            if (parts.Length != count) throw new ArgumentException($"{option} takes {count} parts separated by |");
            return parts;
        }
    }
}

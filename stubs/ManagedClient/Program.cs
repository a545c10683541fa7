// Stand-in for the managed anti-malware client (EAM), the separate product the server manages: a console program that
// takes its client certificate from an installation package (or has the server's CA issue one), connects to the
// server's SSL daemon (port 8082, TLS, client certificate), answers the server's requests and commands with 015's
// messages and sends the messages it is told to send. It prints one line per message: "<-" read, "->" sent.
using System;
using System.Threading;

namespace ManagedClient
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            ClientOptions options;
            try
            {
                options = ClientOptions.Parse(args);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is System.IO.IOException || e is OverflowException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(ClientOptions.Usage);
                return 2;
            }

            Action<string> log = text => Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] {text}");
            EamClient client;
            try
            {
                client = new EamClient(options, ClientCertificates.Load(options, options.Verbose ? log : null), log);
                client.Connect();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot connect: " + e.Message);
                if (options.Verbose) Console.Error.WriteLine(e);
                return 1;
            }

            using (client)
            {
                Console.CancelKeyPress += (s, e) =>
                {
                    e.Cancel = true;
                    client.Close();
                };
                if (options.ExitAfterSeconds.HasValue)
                    new Timer(state => client.Close(), null, TimeSpan.FromSeconds(options.ExitAfterSeconds.Value), Timeout.InfiniteTimeSpan);
                client.Run();
            }
            return 0;
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Errors;
using BranoMex.Firewall;
using NetFwTypeLib;
using Xunit;

namespace Ralnetro.Tests.WindowsHosts
{
    /// <summary>
    /// The server's calls into Windows: the update-proxy Windows service (no Windows service manager here, so it is not
    /// installed), the Windows Firewall (its stand-in) and the discovery of the network's computers and users (the
    /// stand-in network's workgroup; no domain, so the user search faults).
    /// </summary>
    [Collection("WindowsHosts")]
    public class WindowsServicesTests
    {
        private readonly WindowsHostsFixture _fixture;

        public WindowsServicesTests(WindowsHostsFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void UpdateProxyServiceIsNotInstalledAndCannotBeControlled()
        {
            using (var proxy = _fixture.Server.CreateProxy())
            {
                DeployTests.Connect(proxy);
                var executor = proxy.Executor;
                var notInstalled = BranoMex.Server.Localization.Server.UpdateProxyServiceIsNotInstalled.DefaultValue;

                Assert.Equal(ServiceStatus.InstallRequired, executor.Execute(s => s.GetUpdateProxyServiceStatus()));
                Assert.False(executor.Execute(s => s.IsUpdateProxyServiceInstalled()));
                Assert.False(executor.Execute(s => s.IsUpdateProxyServiceRunning()));
                Assert.Equal(notInstalled, Assert.Throws<FaultException<ServerError>>(() => executor.Execute(s => s.StartUpdateProxyService())).Detail.Message);
                Assert.Equal(notInstalled, Assert.Throws<FaultException<ServerError>>(() => executor.Execute(s => s.StopUpdateProxyService())).Detail.Message);
                Assert.Equal(notInstalled, Assert.Throws<FaultException<ServerError>>(() => executor.Execute(s => s.RestartUpdateProxyService())).Detail.Message);
                // LORDEMEXUpdateProxy.exe, which installs the service, is not part of this source.
                Assert.Throws<FaultException<ServerError>>(() => executor.Execute(s => s.InstallUpdateProxyService()));
                Assert.Equal(ServiceStatus.InstallRequired, executor.Execute(s => s.GetUpdateProxyServiceStatus()));
            }
        }

        /// <summary>The Windows Firewall runs on its stand-in (stubs/WindowsFirewall), whose rules the test reads.</summary>
        [Fact]
        public void FirewallCallsLeaveTheirRulesInTheFirewall()
        {
            // The server runs in this process, so it opens the stand-in's rules in this test's folder.
            var folder = Path.Combine(Path.GetTempPath(), "WindowsFirewall-" + Guid.NewGuid().ToString("N"));
            var previous = Environment.GetEnvironmentVariable("WINDOWS_FIREWALL");
            Environment.SetEnvironmentVariable("WINDOWS_FIREWALL", folder);
            try
            {
                const string fileAndPrinterSharing = "@FirewallAPI.dll,-28502";
                Assert.All(Rules().Where(r => r.Grouping == fileAndPrinterSharing), r => Assert.False(r.Enabled));

                using (var proxy = _fixture.Server.CreateProxy())
                {
                    DeployTests.Connect(proxy);
                    proxy.Executor.Execute(s => s.EnablePredefinedRules(-28502));
                    proxy.Executor.Execute(s => s.AddFirewallPortExceptions(new List<FirewallPortExceptionEntry>
                    {
                        new FirewallPortExceptionEntry("Ralnetro managed clients", "TLS from the managed clients", "LORDEMEXServer.exe", "LORDEMEXServer", 8082)
                    }));
                }

                var rules = Rules();
                var group = rules.Where(r => r.Grouping == fileAndPrinterSharing).ToList();
                Assert.NotEmpty(group);
                Assert.All(group, r => Assert.True(r.Enabled));
                var port = Assert.Single(rules, r => r.LocalPorts == "8082");
                Assert.Equal("Ralnetro managed clients", port.Name);
                Assert.Equal("LORDEMEXServer.exe", port.ApplicationName);
                Assert.Equal("LORDEMEXServer", port.serviceName);
                Assert.Equal(6, port.Protocol);
                Assert.Equal(NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN, port.Direction);
                Assert.Equal(NET_FW_ACTION_.NET_FW_ACTION_ALLOW, port.Action);
                Assert.True(port.Enabled);
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINDOWS_FIREWALL", previous);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        private static List<INetFwRule> Rules()
        {
            INetFwPolicy2 policy = new NetFwPolicy2();
            return policy.Rules.Cast<INetFwRule>().ToList();
        }

        /// <summary>The workgroup's computers come from the browse list of the stand-in network (stubs/DirectoryServices'
        /// WinNT://WORKGROUP): a stand-in computer of WORKGROUP is listed, one of another workgroup is not, and the new
        /// ones leave out a computer the database has. This computer is in no domain, so the domain-user search faults.</summary>
        [Fact]
        public void NetworkDiscoveryListsTheWorkgroupComputersAndTheDomainUserSearchFaults()
        {
            var name = "PCN" + System.Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            using (new WindowsComputerProcess(name, "WORKGROUP", "admin:pw"))
            using (new WindowsComputerProcess(name + "X", "OTHERGROUP", "admin:pw"))
            using (var proxy = _fixture.Server.CreateProxy())
            {
                DeployTests.Connect(proxy);
                var listed = Assert.Single(proxy.Executor.Execute(s => s.GetNetworkComputers()), c => c.HostName.StartsWith(name));
                Assert.Equal(name, listed.HostName);
                Assert.Equal("WORKGROUP", listed.Domain);
                Assert.Contains(proxy.Executor.Execute(s => s.GetNewNetworkComputers()), c => c.HostName == name);

                proxy.Executor.Execute(s => s.AddNewComputer(@"WORKGROUP\" + name, null, null));
                Assert.DoesNotContain(proxy.Executor.Execute(s => s.GetNewNetworkComputers()), c => c.HostName == name);
                Assert.Throws<FaultException<ServerError>>(() => proxy.Executor.Execute(s => s.GetDomainUsers()));
            }
        }
    }
}

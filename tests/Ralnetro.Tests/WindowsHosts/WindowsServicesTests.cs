using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Errors;
using BranoMex.Firewall;
using Xunit;

namespace Ralnetro.Tests.WindowsHosts
{
    /// <summary>
    /// The server's calls into Windows that this machine does not have end in the code's own handled results: the
    /// update-proxy Windows service (no Windows service manager here, so it is not installed), the Windows Firewall
    /// (its COM objects cannot be made: the call faults) and the discovery of the network's computers and users
    /// (NetServerEnum, WinNT:// and Domain are missing: no computers, and the user search faults).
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

        [Fact]
        public void FirewallCallsFault()
        {
            using (var proxy = _fixture.Server.CreateProxy())
            {
                DeployTests.Connect(proxy);
                Assert.ThrowsAny<FaultException>(() => proxy.Executor.Execute(s => s.EnablePredefinedRules(-28502)));
                Assert.ThrowsAny<FaultException>(() => proxy.Executor.Execute(s => s.AddFirewallPortExceptions(new List<FirewallPortExceptionEntry>
                {
                    new FirewallPortExceptionEntry("Ralnetro managed clients", "TLS from the managed clients", "LORDEMEXServer.exe", "LORDEMEXServer", 8082)
                })));
            }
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

using System;
using System.Configuration;
using System.ServiceModel;
using BranoMex.Client;
using Xunit;

namespace Ralnetro.Tests.Client
{
    public class ProxyParametersTests
    {
        [Fact]
        public void ReadsTimeoutsAndAddressFromAppSettingsWithTheChosenServer()
        {
            var values = new[]
            {
                new[] { "serviceAddress", "net.tcp://localhost:31200/BranoMex/EnterpriseService" },
                new[] { "serviceOpenTimeout", "00:00:11" },
                new[] { "serviceCloseTimeout", "00:00:12" },
                new[] { "serviceSendTimeout", "00:00:13" },
                new[] { "serviceReceiveTimeout", "00:10:14" },
                new[] { "serviceMaxReceivedMessageSize", "1048576" }
            };
            // ProxyParameters reads the test process's own exe configuration, so the values are
            // written there.
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var pair in values)
            {
                // Adding an existing key does not replace its value, so any earlier entry is
                // removed first.
                config.AppSettings.Settings.Remove(pair[0]);
                config.AppSettings.Settings.Add(pair[0], pair[1]);
            }
            config.Save(ConfigurationSaveMode.Modified);

            // ServerName is static; it is restored in finally so other tests see the previous
            // value.
            var previousServer = ProxyParameters.ServerName;
            try
            {
                ProxyParameters.ServerName = "console-test-server";
                var parameters = new ProxyParameters();

                // The host from serviceAddress is replaced by ServerName; port and path are kept.
                Assert.Equal(new Uri("net.tcp://console-test-server:31200/BranoMex/EnterpriseService"), parameters.EndpointAddress.Uri);
                var binding = Assert.IsType<NetTcpBinding>(parameters.Binding);
                Assert.Equal(TimeSpan.FromSeconds(11), binding.OpenTimeout);
                Assert.Equal(TimeSpan.FromSeconds(12), binding.CloseTimeout);
                Assert.Equal(TimeSpan.FromSeconds(13), binding.SendTimeout);
                // "00:10:14" is 10 minutes 14 seconds.
                Assert.Equal(new TimeSpan(0, 10, 14), binding.ReceiveTimeout);
                Assert.Equal(1048576, binding.MaxReceivedMessageSize);
                Assert.Equal(SecurityMode.None, binding.Security.Mode);
            }
            finally
            {
                ProxyParameters.ServerName = previousServer;
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // The keys are removed again so later runs and other tests start without them.
                foreach (var pair in values)
                {
                    config.AppSettings.Settings.Remove(pair[0]);
                }
                config.Save(ConfigurationSaveMode.Modified);
            }
        }
    }
}

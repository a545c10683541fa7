using Xunit;

namespace Ralnetro.Tests.GuiPolicies
{
    /// <summary>Run alone: the server's SSL daemon, which the managed client reaches, has the one fixed port 8082.</summary>
    [CollectionDefinition("GuiPolicies", DisableParallelization = true)]
    public class GuiPoliciesCollection : ICollectionFixture<GuiPoliciesFixture>
    {
    }
}

// ReSharper disable once CheckNamespace
namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Trusted and Blocked take the implicit values 0 and 1.
    /// </summary>
    public enum RuleActions
    {
        Trusted,
        Blocked
    }
}

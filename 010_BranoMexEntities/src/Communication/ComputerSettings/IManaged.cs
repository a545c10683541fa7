// ReSharper disable once CheckNamespace

namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Implemented by settings that can be marked as managed or not.
    /// </summary>
    public interface IManaged
    {
        bool IsManaged { get; set; }
    }
}

/*
 * Contract for any type that exposes a readable and writable computer name.
 */
namespace BranoMex.Server
{
    public interface IComputerInfo
    {
        string ComputerName { get; set; }
    }
}

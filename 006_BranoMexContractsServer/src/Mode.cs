/*
 * Two run modes, Console and Service, with implicit values 0 and 1.
 */
namespace BranoMex.Contracts.Server
{
    public enum Mode
    {
        Console,
        Service
    }
}

/*
 * Names the three kinds of computer entry: domain, host and Windows.
 */
namespace BranoMex.Entities
{
    public enum ComputerType
    {
        Domain = 0,
        Host = 1,
        Windows = 2
    }
}

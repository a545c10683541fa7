/*
 * Report record for an update that only tells whether it succeeded.
 */
namespace BranoMex.Reporting
{
    public interface IUpdate
    {
        bool Success { get; set; }
    }
}

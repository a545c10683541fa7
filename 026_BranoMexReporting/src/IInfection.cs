/*
 * Adds a name, a risk level, and deleted and quarantined flags to the shared infection fields.
 */
using BranoMex.Interop;

namespace BranoMex.Reporting
{
    public interface IInfection : IBaseInfection
    {
        string Name { get; set; } 
        Risk RiskLevel { get; set; }
        bool IsDeleted { get; set; }
        bool IsQuarantined { get; set; }
    }
}

/*
 * Each value equals its period length in days (Week 7, Month 30, Year 365), with Never set to 0.
 */
using BranoMex.Entities.Communication;

namespace BranoMex.Entities.Communication
{
    public enum PasswordExpiredTimeoutType
    {
        Never = 0,
        Week = 7,
        Month = 30,
        Year = 365
    }
}

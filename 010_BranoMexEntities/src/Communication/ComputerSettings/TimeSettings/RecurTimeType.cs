/*
 * Recurrence periods as ordinals: Daily 0, Weekly 1 and Monthly 2.
 */
using System;
namespace BranoMex.Entities.Communication.ComputerSettings.TimeSettings
{
    [Serializable]
    public enum RecurTimeType
    {
        Daily,
        Weekly,
        Monthly
    }
}

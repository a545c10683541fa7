/*
 * Weekday flag set where each day has its own bit, from Monday 2 to Sunday 128. For example,
 * Monday | Friday = 2 | 32 = 34.
 */
using System;
namespace BranoMex.Entities.Communication.ComputerSettings.TimeSettings
{
    [Serializable]
    [Flags]
    public enum DaysOfWeek
    {
        None = 1 << 0,
        Monday = 1 << 1,
        Tuesday = 1 << 2,
        Wednesday = 1 << 3,
        Thursday = 1 << 4,
        Friday = 1 << 5,
        Saturday = 1 << 6,
        Sunday = 1 << 7
    }
}

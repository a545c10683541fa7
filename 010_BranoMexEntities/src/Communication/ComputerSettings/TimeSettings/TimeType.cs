/*
 * Timing modes with explicit values Every 0, OnceDay 1 and After 2, which fixes their stored
 * numbers.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.TimeSettings
{
    [Serializable]
    public enum TimeType
    {
        Every = 0,
        OnceDay = 1,
        After = 2
    }
}

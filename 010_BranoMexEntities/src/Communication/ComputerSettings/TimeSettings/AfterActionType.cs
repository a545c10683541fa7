/*
 * Triggering events as ordinals: ComputerStartup 0, OnlineUpdate 1 and UsbInserted 2.
 */
using System;
namespace BranoMex.Entities.Communication.ComputerSettings.TimeSettings
{
    [Serializable]
    public enum AfterActionType
    {
        ComputerStartup,
        OnlineUpdate,
        UsbInserted
    }
}

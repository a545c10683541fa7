/*
 * Exposes a logger's application name and its output dispatcher, and requires disposal.
 */
using System;

namespace BranoMex.Log
{
    public interface ILogger : IDisposable
    {
        string GetApplicationName();
        LogOutputDispatcher LogOutputDispatcher { get; }
    }
}

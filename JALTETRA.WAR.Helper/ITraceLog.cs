using System;
using System.Diagnostics;

namespace JALTETRA.WAR.Helper
{
    /// <summary>
    /// A trace log that ZENRENOLog writes through: its switch, a line at a level, and Dispose.
    /// </summary>
    public interface ITraceLog : IDisposable
    {
        TraceSwitch TraceLogSwitch { get; }
        void Log(string textToLog, TraceLevel traceLevelDesired);
    }
}

using System;
using Common.Core;

namespace SOLDAFEN.Core
{
    /// <summary>Logger of the core and the app.</summary>
    public class SoldafenTracer : Tracer
    {
        public static SoldafenTracer Instance { get; } = new SoldafenTracer();

        /// <summary>Runs the crash reporter's initialiser and returns the tracer.</summary>
        public static SoldafenTracer GetInstance(Action initializeInsights, string brand)
        {
            initializeInsights?.Invoke();
            Instance.Log(LogLevel.Info, "tracer started for brand " + brand);
            return Instance;
        }
    }
}

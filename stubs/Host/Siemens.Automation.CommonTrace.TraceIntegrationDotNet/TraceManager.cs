// Stand-in for the host framework: creates tracers; trace lines go to standard error.
using System;

namespace Siemens.Automation.CommonTrace.TraceIntegrationDotNet
{
    public class TraceManager
    {
        public static TraceManager Instance { get; } = new TraceManager();

        public ITrace CreateTracer(string component) => new Tracer(component);

        private sealed class Tracer : ITrace
        {
            private readonly string m_Component;

            public Tracer(string component) { m_Component = component; }

            public void Error(string method, string message) => Console.Error.WriteLine("[trace] " + m_Component + " " + method + ": " + message);
        }
    }
}

/*
 * Stand-in for the host's diagnostics: the tracer (written to standard error) and the real-time
 * trace scope around a timed operation.
 */
using System;
using System.Diagnostics;

namespace Torderel.Framework.Diagnostics
{
    public static class Tracer
    {
        public static void Critical(string category, Exception exception) => Write("critical", category, exception.Message);

        public static void Error(string category, string message) => Write("error", category, message);

        private static void Write(string level, string category, string message)
        {
            Console.Error.WriteLine("[{0}] {1}: {2}", level, category, message);
        }
    }
}

namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    /// <summary>Traces the duration of the operation it encloses under its opcode.</summary>
    public sealed class TraceScope : IDisposable
    {
        private readonly object opCode;
        private readonly string info;
        private readonly Stopwatch watch = Stopwatch.StartNew();

        public TraceScope(object opCode, string info)
        {
            this.opCode = opCode;
            this.info = info;
        }

        public void Dispose()
        {
            Trace.WriteLine(string.Format("{0} {1}: {2} ms", opCode, info, watch.ElapsedMilliseconds));
        }
    }
}

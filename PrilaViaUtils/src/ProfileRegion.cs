using System;
using System.Diagnostics;

namespace PrilaVia.Utils
{
    /// <summary>Measures the time spent in a using block and writes it to the trace output.</summary>
    public sealed class ProfileRegion : IDisposable
    {
        private readonly string name;
        private readonly Stopwatch watch = Stopwatch.StartNew();

        public ProfileRegion(string name)
        {
            this.name = name;
        }

        public void Dispose()
        {
            Trace.WriteLine(name + ": " + watch.ElapsedMilliseconds + " ms");
        }
    }
}

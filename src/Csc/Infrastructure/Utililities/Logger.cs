using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Csc.Infrastructure.Utililities
{
    public static class Logger
    {
        /// <summary>
        /// Measures the time until the result is disposed and writes it to the debug output with
        /// the name of the calling member.
        /// </summary>
        public static IDisposable SimpleDebugWatch([CallerMemberName] string name = null)
        {
            return new Watch(name);
        }

        private sealed class Watch : IDisposable
        {
            private readonly string _name;
            private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

            public Watch(string name)
            {
                _name = name;
            }

            public void Dispose()
            {
                if (_stopwatch.IsRunning)
                {
                    _stopwatch.Stop();
                    Debug.WriteLine($"{_name}: {_stopwatch.ElapsedMilliseconds} ms");
                }
            }
        }
    }
}

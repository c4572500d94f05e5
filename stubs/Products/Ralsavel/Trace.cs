// Stand-in for the diagnostics library's trace log: keeps the entries written (with their time, newest last, at most
// MaxEntries) and passes each one on to System.Diagnostics.Trace.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Ralsavel.Diagnostics
{
    public static class Trace
    {
        public const int MaxEntries = 10000;

        private static readonly object Sync = new object();
        private static readonly List<string> EntryList = new List<string>();

        public static IReadOnlyList<string> Entries
        {
            get
            {
                lock (Sync)
                    return EntryList.ToArray();
            }
        }

        public static void Write(string message)
        {
            Add(message ?? string.Empty);
        }

        public static void Write(string format, params object[] args)
        {
            Add(args == null || args.Length == 0 ? format : string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public static void Write(Exception exception)
        {
            Add(exception?.ToString() ?? string.Empty);
        }

        private static void Add(string message)
        {
            var entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + message;
            lock (Sync)
            {
                EntryList.Add(entry);
                if (EntryList.Count > MaxEntries)
                    EntryList.RemoveAt(0);
            }
            System.Diagnostics.Trace.WriteLine(entry);
        }
    }
}

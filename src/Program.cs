/*
 * Hands the command-line arguments to ConsoleApplication.Start on an STA thread.
 */
using System;

namespace Garvanex.Shell
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ConsoleApplication.Start(args);
        }
    }
}

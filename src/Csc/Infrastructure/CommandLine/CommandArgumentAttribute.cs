using System;

namespace Csc.Infrastructure.CommandLine
{
    /// <summary>
    /// The command-line text (such as "/firstrun") that stands for an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public sealed class CommandArgumentAttribute : Attribute
    {
        public string Argument { get; set; }
    }
}

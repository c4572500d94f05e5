using System;
using System.Collections.Generic;
using System.Reflection;

namespace Csc.Infrastructure.CommandLine
{
    /// <summary>
    /// Tells which value of the enum T a command-line argument stands for, by the texts of the
    /// values' [CommandArgument] attributes (case is ignored).
    /// </summary>
    public class ArgumentParser<T> where T : struct
    {
        private readonly Dictionary<string, T> _arguments = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);

        public ArgumentParser()
        {
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                foreach (var attribute in field.GetCustomAttributes<CommandArgumentAttribute>(false))
                {
                    if (!string.IsNullOrEmpty(attribute.Argument))
                    {
                        _arguments[attribute.Argument] = (T)field.GetValue(null);
                    }
                }
            }
        }

        /// <summary>
        /// The value of the argument; null for an argument no value stands for.
        /// </summary>
        public T? GetArgument(string argument)
        {
            return argument != null && _arguments.TryGetValue(argument.Trim(), out var value) ? value : (T?)null;
        }
    }
}

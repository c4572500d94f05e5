using Csc.Infrastructure.Tools.Formatters;

namespace Garvanex.Controls
{
    public static partial class UiGlobals
    {
        /// <summary>
        /// The console's formatters, given by the shell at start.
        /// </summary>
        public static IFormatterCollection FormaterCollection { get; set; }
    }
}

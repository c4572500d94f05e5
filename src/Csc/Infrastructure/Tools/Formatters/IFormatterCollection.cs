using Csc.Infrastructure.Utililities;

namespace Csc.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// The formatters the console's controls use, given by the application at start.
    /// </summary>
    public interface IFormatterCollection
    {
        /// <summary>
        /// Shows enum values by their display names.
        /// </summary>
        IFormatter EnumDisplayNameFormatter { get; }

        /// <summary>
        /// Used where no other formatter is named.
        /// </summary>
        IFormatter Default { get; }
    }
}

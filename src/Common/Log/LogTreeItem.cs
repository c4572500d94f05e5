using Csc.Infrastructure.Logging;

namespace Garvanex.Shell.Views.Common.Log
{
    /// <summary>
    /// Log tree item.
    /// </summary>
    public class LogTreeItem
    {
        /// <summary>
        /// Indicates whether this item is a trimmed portion.
        /// </summary>
        public bool IsTrimmed { get; set; }

        /// <summary>
        /// Item id.
        /// </summary>
        public object Id { get; set; }

        /// <summary>
        /// Parent id, or null of this is a root item.
        /// </summary>
        public object ParentId { get; set; }

        /// <summary>
        /// Text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// True if this is a root item.
        /// </summary>
        public bool IsRoot => ParentId == null;

        /// <summary>
        /// Log line, if parsed.
        /// </summary>
        public LogLine LogLine { get; set; }

        /// <summary>
        /// Source's index.
        /// </summary>
        public uint SourceId { get; set; }
    }
}

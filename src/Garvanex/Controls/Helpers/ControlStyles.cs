using System.Drawing;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The fonts the console's controls are drawn with.
    /// </summary>
    public static class ControlStyles
    {
        /// <summary>The font of ordinary text.</summary>
        public static Font DefaultFont { get; set; } = new Font("Segoe UI", 9F);
    }
}

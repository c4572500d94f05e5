using System;
using System.Drawing;
using System.Windows.Forms;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// Where a window was and in which state, saved in the settings so the window reopens there.
    /// IsSet is false until bounds are given.
    /// </summary>
    [Serializable]
    public class WindowRestoreState
    {
        public Rectangle Bounds { get; set; }

        public FormWindowState WindowState { get; set; }

        public bool IsSet => Bounds.Width > 0 && Bounds.Height > 0;
    }
}

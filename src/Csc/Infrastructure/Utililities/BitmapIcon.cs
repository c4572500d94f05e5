using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// An icon made from a bitmap (for cursors of drag and drop). Disposing it frees the icon
    /// handle.
    /// </summary>
    public sealed class BitmapIcon : IDisposable
    {
        private readonly IntPtr _handle;

        public BitmapIcon(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException(nameof(bitmap));
            }

            _handle = bitmap.GetHicon();
            Icon = Icon.FromHandle(_handle);
        }

        public Icon Icon { get; private set; }

        public void Dispose()
        {
            if (Icon == null)
            {
                return;
            }

            Icon.Dispose();
            Icon = null;

            // Icon.FromHandle does not own the handle; on Windows it is freed here, elsewhere the
            // runtime's icon owns it.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                DestroyIcon(_handle);
            }
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}

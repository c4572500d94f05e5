using System;
using System.Drawing;

namespace Garvanex.Controls.Helpers
{
    public static class SizeExtensions
    {
        /// <summary>
        /// The size, no wider and no higher than <paramref name="maximum"/>.
        /// </summary>
        public static Size WithConstraint(this Size size, Size maximum)
        {
            return new Size(Math.Min(size.Width, maximum.Width), Math.Min(size.Height, maximum.Height));
        }
    }
}

// Stand-in for the Direct2D scene library's conversions between WinForms and Direct2D values.
namespace Csc.D2D
{
    public static class HelpersD2D
    {
        public static System.Drawing.Color ToColor(this SharpDX.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Drawing.Color ToColor(this SharpDX.Color4 color)
        {
            return ToColor(new SharpDX.Color(color.Red, color.Green, color.Blue, color.Alpha));
        }

        public static SharpDX.Color ToColor(this System.Drawing.Color color)
        {
            return new SharpDX.Color(color.R, color.G, color.B, color.A);
        }

        /// <summary>
        /// The same color as plain ARGB (not a known or named color), so colors from editors and from items compare equal.
        /// </summary>
        public static System.Drawing.Color ToUnknownColor(System.Drawing.Color color)
        {
            return color.IsEmpty ? color : System.Drawing.Color.FromArgb(color.ToArgb());
        }

        public static System.Windows.Point ToPoint(this System.Drawing.Point point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }

        public static System.Windows.Point ToPoint(this System.Drawing.PointF point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }
    
        /// <summary>
        /// The point as a fraction of the bounds: (0, 0) is the top left corner, (1, 1) the bottom right.
        /// </summary>
        public static System.Windows.Point ToRelative(this System.Windows.Point point, System.Windows.Size bounds)
        {
            return new System.Windows.Point(point.X / bounds.Width, point.Y / bounds.Height);
        }

        public static System.Windows.Point ToAbsolute(this System.Windows.Point point, System.Windows.Size bounds)
        {
            return new System.Windows.Point(point.X * bounds.Width, point.Y * bounds.Height);
        }

        public static System.Windows.Size ToRelative(this System.Windows.Size size, System.Windows.Size bounds)
        {
            return new System.Windows.Size(size.Width / bounds.Width, size.Height / bounds.Height);
        }

        public static System.Windows.Size ToAbsolute(this System.Windows.Size size, System.Windows.Size bounds)
        {
            return new System.Windows.Size(size.Width * bounds.Width, size.Height * bounds.Height);
        }

        public static SharpDX.Vector2 ToVector2(this System.Windows.Point point)
        {
            return new SharpDX.Vector2((float)point.X, (float)point.Y);
        }

        public static SharpDX.Size2F ToSize2F(this System.Windows.Size size)
        {
            return new SharpDX.Size2F((float)size.Width, (float)size.Height);
        }

        public static SharpDX.Size2F ToSize2F(this System.Drawing.SizeF size)
        {
            return new SharpDX.Size2F(size.Width, size.Height);
        }

        public static System.Windows.Size ToSize(this SharpDX.Size2F size)
        {
            return new System.Windows.Size(size.Width, size.Height);
        }

        public static System.Windows.Size ToSize(this System.Drawing.Size size)
        {
            return new System.Windows.Size(System.Math.Max(0, size.Width), System.Math.Max(0, size.Height));
        }

        public static System.Windows.Point ToPoint(this SharpDX.Vector2 vector)
        {
            return new System.Windows.Point(vector.X, vector.Y);
        }

        /// <summary>
        /// The size as the vector from the top left to the bottom right corner (its Length is the diagonal).
        /// </summary>
        public static System.Windows.Vector ToVector(this System.Windows.Size size)
        {
            return new System.Windows.Vector(size.Width, size.Height);
        }

        public static System.Windows.Vector ToVector(this System.Drawing.PointF point)
        {
            return new System.Windows.Vector(point.X, point.Y);
        }

        public static System.Windows.Point Center(this System.Windows.Rect rect)
        {
            return new System.Windows.Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
        }

        public static System.Windows.Size ToWindowsSize(this System.Drawing.SizeF size)
        {
            return new System.Windows.Size(System.Math.Max(0, size.Width), System.Math.Max(0, size.Height));
        }

        public static System.Drawing.SizeF ToSizeF(this System.Windows.Size size)
        {
            return size.IsEmpty ? System.Drawing.SizeF.Empty : new System.Drawing.SizeF((float)size.Width, (float)size.Height);
        }

        public static System.Drawing.PointF ToPointF(this System.Windows.Point point)
        {
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }

        public static System.Drawing.PointF ToPointF(this System.Windows.Vector vector)
        {
            return new System.Drawing.PointF((float)vector.X, (float)vector.Y);
        }
    }
}

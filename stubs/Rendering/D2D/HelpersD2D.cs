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

        public static System.Windows.Point ToPoint(System.Drawing.Point point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }

        public static System.Windows.Point ToPoint(System.Drawing.PointF point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }
    }
}

// Stand-in for the Direct2D scene library's size shown in a property grid.
namespace Csc.D2D
{
    public struct UiSizeF
    {
        public UiSizeF(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }

        public float Height { get; set; }

        public System.Windows.Size ToSize() => new System.Windows.Size(System.Math.Max(0, Width), System.Math.Max(0, Height));

        public override string ToString() => $"{Width}; {Height}";
    }
}

// Stand-in for the Direct2D scene library's point shown in a property grid.
namespace Csc.D2D
{
    public struct UiPointF
    {
        public UiPointF(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }

        public float Y { get; set; }

        public override string ToString() => $"{X}; {Y}";
    }
}

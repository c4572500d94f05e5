// Stand-in for the Direct2D scene library's bitmap of a state: the icon id and the color it is drawn in.
namespace Csc.D2D
{
    public class BitmapInfo
    {
        public BitmapInfo()
        {
        }

        public BitmapInfo(string id, SharpDX.Color? color)
        {
            Id = id;
            Color = color;
        }

        public string Id { get; set; }

        public SharpDX.Color? Color { get; set; }
    }
}

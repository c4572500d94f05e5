// Stand-in for the Direct2D scene library's scene: a scene data's state prepared for one rendering.
namespace Csc.D2D
{
    public interface IScene
    {
        double RelativeZoom { get; }

        System.Windows.Rect Bounds { get; }
    }
}

// Stand-in for the Direct2D scene library's object of a scene.
namespace Csc.D2D
{
    public interface ISceneDataItem
    {
        bool IsVisible { get; set; }
    }
}

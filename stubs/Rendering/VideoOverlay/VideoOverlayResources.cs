// Stand-in for the Direct2D scene library's device resources of a video overlay (none are made by the stand-in).
namespace Csc.D2D.VideoOverlay
{
    public class VideoOverlayResources : SceneResources
    {
    }
}

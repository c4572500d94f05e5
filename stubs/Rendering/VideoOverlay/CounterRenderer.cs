// Stand-in for the Direct2D scene library's renderer of overlay Counters. Draws nothing.
namespace Csc.D2D.VideoOverlay
{
    public class CounterRenderer : SceneRenderer
    {
    }
}

// Stand-in for the Direct2D scene library's renderer of overlay Portals. Draws nothing.
namespace Csc.D2D.VideoOverlay
{
    public class PortalRenderer : SceneRenderer
    {
    }
}

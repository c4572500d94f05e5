// Stand-in for the Direct2D scene library's renderer of a motion exclusion grid. Draws nothing.
namespace Csc.D2D.ExclusionGrid
{
    public class ExclusionGridRenderer : SceneRenderer
    {
    }
}

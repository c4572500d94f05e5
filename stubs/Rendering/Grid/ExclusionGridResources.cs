// Stand-in for the Direct2D scene library's device resources of a motion exclusion grid (none are made).
namespace Csc.D2D.ExclusionGrid
{
    public class ExclusionGridResources : SceneResources
    {
    }
}

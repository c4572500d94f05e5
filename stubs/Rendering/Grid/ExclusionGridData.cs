// Stand-in for the Direct2D scene library's motion exclusion grid over a video.
namespace Csc.D2D.ExclusionGrid
{
    public class ExclusionGridData : GridSceneData<GridCell>
    {
    }
}

// Stand-in for the Direct2D scene library's video wall: its screens over a grid of cells.
using System.Collections.Generic;

namespace Csc.D2D.VideoWall
{
    public class VideoWallData : GridSceneData<Screen>
    {
        public IEnumerable<Screen> Screens => Items;
    }
}

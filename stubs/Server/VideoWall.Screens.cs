// Stand-in for the video management server's VideoWall object: its screens, kept as a parameter block.

using System.Collections.Generic;

namespace CentralServer
{
    public partial class VideoWall
    {
        public List<VideoWallScreen> GetScreens()
        {
            return ParameterHelper.Decode<List<VideoWallScreen>>(this);
        }

        public void SetScreens(List<VideoWallScreen> screens)
        {
            screens.Encode(this);
        }
    }
}

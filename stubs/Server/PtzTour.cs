// Stand-in for the video management server's PtzTour data: a camera's PTZ tour, named by a text id and a title.

namespace CentralServer
{
    public class PtzTour : TitleIdPair
    {
    }
}

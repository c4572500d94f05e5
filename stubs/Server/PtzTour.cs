// Stand-in for the video management server's PtzTour data, with the members the console uses.

namespace CentralServer
{
    public class PtzTour
    {
        public int Id { get; set; }
    }
}

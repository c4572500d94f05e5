// Stand-in for the video management server's VcaRuleData data, with the members the console uses: the id (text) and
// title of the video analytics rule an event is raised by.

namespace CentralServer
{
    public class VcaRuleData
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}

// Stand-in for the video management server's VcaRuleData data, with the members the console uses.

namespace CentralServer
{
    public class VcaRuleData
    {
        public int Id { get; set; }

        public string Title { get; set; }
    }
}

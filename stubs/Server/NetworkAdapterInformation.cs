// Stand-in for the video management server's NetworkAdapterInformation: a network adapter of the server's computer
// with its IPv4 address and mask.

namespace CentralServer
{
    public class NetworkAdapterInformation
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string Mask { get; set; }

        public override string ToString()
        {
            return Name + " (" + Address + "/" + Mask + ")";
        }
    }
}

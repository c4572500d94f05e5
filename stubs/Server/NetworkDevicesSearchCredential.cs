// Stand-in for the video management server's NetworkDevicesSearchCredential: a user name and password a device search
// tries.

namespace CentralServer
{
    public class NetworkDevicesSearchCredential
    {
        public NetworkDevicesSearchCredential()
        {
        }

        public NetworkDevicesSearchCredential(string user, string password)
        {
            User = user;
            Password = password;
        }

        public string User { get; set; }

        public string Password { get; set; }
    }
}

/*
 * Implements ICscFoundNetworkServer with settable auto-properties, which CscNetworkSearchMoq fills
 * to report servers without a network search.
 */
namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public class CscFoundNetworkServerMoq : ICscFoundNetworkServer
    {
        #region ICscFoundNetworkServer Members

        public string Host
        {
            get;
            set;
        }

        public int Port
        {
            get;
            set;
        }

        public string ServerId
        {
            get;
            set;
        }

        #endregion
    }
}

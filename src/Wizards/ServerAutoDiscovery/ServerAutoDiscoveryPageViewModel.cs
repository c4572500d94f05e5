/*
 * Base for the discovery wizard's page view models. Each page reports which grid view it uses, may
 * mark itself as default, and keeps the parent ServerAutoDiscoveryViewModel given at construction.
 * Property changes refresh commands through the inherited aggregated-property handling.
 */
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery
{
    public abstract class ServerAutoDiscoveryPageViewModel : AggregatedPropertyBaseViewModel
    {
        #region Properties
        public abstract ServerAutoDiscoveryGridViewType ServerAutoDiscoveryGridViewType { get; }
        /// <summary>
        /// Only subclasses can set it; it starts as false.
        /// </summary>
        public bool IsDefault { get; protected set; }
        public ServerAutoDiscoveryViewModel ParentViewModel
        {
            get;
            private set;
        }
        #endregion

        protected ServerAutoDiscoveryPageViewModel(ServerAutoDiscoveryViewModel parentViewModel)
        {
            ParentViewModel = parentViewModel;
        }
    }
}

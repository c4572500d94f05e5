// Stand-in for the receiver of a domain's status notices.
using System;
using System.Collections.Generic;

namespace Clt
{
    public interface IManagedDomainStatusHandler
    {
        void OnConnected(DomainStatusConnectingEventArgs args);
        void OnDisconnected(DomainStatusDisconnectingEventArgs args);
        void OnUpgradeOffered(ClientUpgradeOfferingEventArgs args);
        void OnLicenseInfo(LicenseInfoEventArgs args);
        void OnDomainResourcesChanged(DomainResourceUpdatingEventArgs args);
        void OnVideoWallCommand(Clt.DomainResources.VideoWallCommand command);
        void OnExternalServiceEvent(Clt.DomainResources.ExternalServiceEvent command);
        void OnExternalServiceSearchResult(Clt.DomainResources.ExternalServiceSearchResult command);
        void OnShowMessageCommand(Clt.DomainResources.ShowMessageCommand command);
        void OnAlertBookmarksUpdate(AlertBookmarksUpdatingEventArgs args);
    }
}

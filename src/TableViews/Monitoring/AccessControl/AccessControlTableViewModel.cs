/*
 * Builds the rows of the access control monitoring table by joining configured access control
 * entities with the live statuses that servers report. Five config entity maps are merged into one
 * dictionary keyed by id. Each server's access control item statuses then become rows, and each
 * handled id is removed from the dictionary. Ids with a status but no config get a placeholder
 * resource. When statuses were returned, configs left without a status become rows with null
 * status parts. The list is sorted here and returned flagged as sorted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Monitoring.AccessControl
{
    /// <summary>
    /// Access control specific table view model.
    /// </summary>
    public class AccessControlTableViewModel : MonitoringResourceTableViewModel<AccessControlResourceTableItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessControlTableViewModel"/> class.
        /// </summary>
        public AccessControlTableViewModel()
        {
            // The view is enabled only when the AccessControl feature is in the global feature
            // set.
            IsEnabled = Globals.Features.Contains(Feature.AccessControl);
        }

        /// <see cref="BaseTableViewModel{TTableItem}.GetResourceData"/>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            var serverData = await GetServerDataAsync(new List<CSObjectTypes>
            {
                CSObjectTypes.SecurityPartitionConfig,
                CSObjectTypes.SecurityZoneConfig,
                CSObjectTypes.DoorConfig,
                CSObjectTypes.AccessControlConfig,
                CSObjectTypes.SecurityOutputConfig,
                CSObjectTypes.Server
            }, cancellationToken);

            // Missing server data yields a null response rather than an empty table.
            if (serverData == null) return null;

            // Ids must be unique across all five entity maps, because Dictionary.Add throws
            // ArgumentException on a repeated key.
            var results = new Dictionary<int, IResource>();
            foreach (var keyValuePair in serverData.GetReadOnlyEntityMap<AccessControlConfig>())
                results.Add(keyValuePair.Key, keyValuePair.Value);

            foreach (var keyValuePair in serverData.GetReadOnlyEntityMap<DoorConfig>())
                results.Add(keyValuePair.Key, keyValuePair.Value);

            foreach (var keyValuePair in serverData.GetReadOnlyEntityMap<SecurityPartitionConfig>())
                results.Add(keyValuePair.Key, keyValuePair.Value);

            foreach (var keyValuePair in serverData.GetReadOnlyEntityMap<SecurityZoneConfig>())
                results.Add(keyValuePair.Key, keyValuePair.Value);

            foreach (var keyValuePair in serverData.GetReadOnlyEntityMap<SecurityOutputConfig>())
                results.Add(keyValuePair.Key, keyValuePair.Value);

            var accessControlResourceTableItems = new List<AccessControlResourceTableItem>();
            var serverStatuses = await Globals.CurrentSession.DataManager.DoAsync(
                session =>
                {
                    return session.GetServerStatuses(new List<IResource>(), ServerStatusRequestFlags.ReferenceObjects);
                }, cancellationToken);

            if (serverStatuses != null)
            {
                foreach (var serverStatus in serverStatuses)
                {
                    if (serverStatus.AccessControlStatuses == null) continue;

                    foreach (var itemStatus in serverStatus.AccessControlStatuses.ItemStatuses)
                    {
                        // An id with a status but no config, such as id 7 appearing only in a
                        // status, gets a bare resource titled with the unknown door text.
                        if (!results.TryGetValue(itemStatus.ItemId, out var result))
                            result = new Resource
                            {
                                Id = itemStatus.ItemId,
                                Title = Resources.DoorsTableViewModel_Door_Unknown
                            };

                        var resourceTableItem = new AccessControlResourceTableItem(result,
                            serverStatus, itemStatus, serverStatus.AccessControlStatuses);

                        accessControlResourceTableItems.Add(resourceTableItem);
                        // Removing the id stops this config from being added again as a
                        // status-less row below. If a second server reports the same id, it no
                        // longer finds an entry and gets the placeholder resource.
                        results.Remove(itemStatus.ItemId);
                    }
                }

                // This runs only when statuses were returned. With null statuses the table ends up
                // empty even if configs exist.
                accessControlResourceTableItems.AddRange(results.Select(
                    r => new AccessControlResourceTableItem(r.Value, null, null, null)));
            }

            // The list is sorted in place here, which is why the response sets IsSorted to true.
            Sort(ref accessControlResourceTableItems);

            return new GetDataResponse(accessControlResourceTableItems)
            {
                IsSorted = true
            };
        }
    }
}

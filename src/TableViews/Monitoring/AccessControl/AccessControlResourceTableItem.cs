/*
 * Builds one monitoring grid row for an access-control resource from its configuration and its
 * latest reported status. Host and port come from the configuration. Status time comes from the
 * item status. State text and severity come from matching status descriptions against the bits set
 * in the item status.
 */
using System.Linq;
using Garvanex.Shell.Helpers;
using CentralServer;
using CentralServer.AccessControls;

namespace Garvanex.Shell.Views.TableViews.Monitoring.AccessControl
{
    public class AccessControlResourceTableItem : MonitoringResourceTableItem
    {
        /// <summary>
        /// A missing item status or status catalogue leaves the row Unknown. Otherwise the row
        /// starts as Success and is raised to Critical when the item has no description mapping or
        /// any set bit maps to a critical description.
        /// </summary>
        public AccessControlResourceTableItem(IResource item, ServerStatus serverStatus, AccessControlItemStatus itemStatus, AccessControlStatuses accessControlStatuses) : base(item)
        {
            var config = item as AccessControlConfig;
            if (config != null)
            {
                this.Host = config.Host;
                // A port of 0 is stored as null, so the Port column shows an empty cell rather
                // than 0.
                this.Port = config.Port == 0 ? new int?() : config.Port;
            }

            if (itemStatus != null)
                StatusTime = itemStatus.Time.ConvertToNullIfInvalidOrZero().FromServerToUiTime(); 

            if (itemStatus == null || accessControlStatuses == null)
            {
                this.Status = TableItemStatus.Unknown;
                return;
            }   

            //Is valid
            this.Status = TableItemStatus.Success;                                  

            //Add state
            var itemId = itemStatus.ItemId;
            int descriptionId;

            if (accessControlStatuses.ItemIdToDescriptionIdDict.TryGetValue(itemId, out descriptionId))
            {
                
                // Only descriptions with this item's description id and a set bit count. For
                // example, with bits 0 and 2 set and titles Open and Alarm at those bits, State
                // becomes Open, Alarm.
                var statusDescriptions = accessControlStatuses.Descriptions.Where(x => x.Id == descriptionId && itemStatus.IsBitSet(x.BitIndex)).ToArray();
                var stateTitles = statusDescriptions.Select(x => x.Title);                
                this.State = string.Join(", ", stateTitles);

                foreach (var statusDescription in statusDescriptions)
                {                    
                    // One critical description is enough, so the constructor returns at once.
                    if (this.IsCritical(statusDescription))
                    {
                        this.UpdateStatus(TableItemStatus.Critical);
                        return;
                    }
                }

                return;
            }

            // An item id with no description mapping is Critical, and State stays null.
            this.UpdateStatus(TableItemStatus.Critical);
        }

        /// <summary>
        /// Critical means one of three generic internal ids: unknown state, disconnected or not
        /// available.
        /// </summary>
        private bool IsCritical(AccessControlItemStatusDescription itemStatus)
        {
            return (itemStatus.InternalId == AccessControlGenericStatuses.UnknownState || itemStatus.InternalId == AccessControlGenericStatuses.Disconnected || itemStatus.InternalId == AccessControlGenericStatuses.NotAvailable);
        }

        public string State { get; private set; }

        public string Host { get; }
        public int? Port { get; }
        public System.DateTime? StatusTime { get; private set; }
    }
}

/*
 * Represents one server found during auto-discovery as a grid row. Each row wraps a new
 * CentralServer.Server that gets a freshly generated id, the given key and the Sensor role. Title,
 * failover flag and cluster id read and write straight through to that Server object, so grid
 * edits change the server model itself. A static validator shared by all rows reports a blank
 * title as an error. The list of found network servers drives ConnectionsCount, and any change to
 * that list re-raises property notifications.
 */
using System.ComponentModel;
using Csc.Data;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Csc.Views.Grids;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Grids
{
    public class FoundServer : ValidatableGridItem
    {
        #region Static

        /// <summary>
        /// Built once in the static constructor and shared by every instance; its only rule rejects
        /// a title that is null, empty or whitespace.
        /// </summary>
        private static readonly Validator<FoundServer> FoundDevicesGridItemValidator;

        static FoundServer()
        {
            FoundDevicesGridItemValidator = new Validator<FoundServer>();
            FoundDevicesGridItemValidator.AddRule(x => x.ServerTitle,
                    x => !string.IsNullOrWhiteSpace(x.ServerTitle),
                x =>
                    Resources.FoundServer_FoundServer_HostField_Error,
                ValidationSeverity.Error);
        }

        #endregion

        #region Fields

        private bool _isSelected;

        #endregion

        #region Constructor

        public FoundServer(string key, string title, ServerAutoDiscoveryViewModel parentViewModel)
            : base(FoundDevicesGridItemValidator)
        {
            ParentViewModel = parentViewModel;
            FoundNetworkServers = new BindingList<ICscFoundNetworkServer>();
            // The id comes from the session's id generator, so two rows with the same key still
            // get different ids.
            Server = new CentralServer.Server { Id = Globals.CurrentSession.IdGenerator.GetNextId(), Key = key };
            // Roles is assigned whole, so a new server carries only the Sensor role until the
            // failover flag is set.
            Server.Roles = CentralServer.ServerRoles.Sensor;
            ImageType = CentralServer.ResourceType.Server.GetImageType();
            ServerTitle = title;
            // A newly found server starts out selected.
            IsSelected = true;

            // ConnectionsCount is derived from FoundNetworkServers and has no setter, so it is
            // registered with the base class instead of being set through SetProperty.
            RegisterProperty<FoundServer, int>(x => x.ConnectionsCount);
            FoundNetworkServers.ListChanged += FoundNetworkServers_ListChanged;
        }

        #endregion

        #region Properties

        public ServerAutoDiscoveryViewModel ParentViewModel { get; private set; }

        public ImageType ImageType { get; private set; }

        public bool IsFailoverNode
        {
            get
            {
                return Server.HasRole(CentralServer.ServerRoles.FailoverNode);
            }
            set
            {
                // UpdateState runs only when SetRole returns true, and the role is written
                // directly on Server rather than through SetProperty.
                if (Server.SetRole(CentralServer.ServerRoles.FailoverNode, value))
                {
                    UpdateState();
                }
            }
        }

        public int FailoverClusterId
        {
            get
            {
                return Server.FailoverClusterId;
            }
            set
            {
                // The value lives on Server; SetProperty receives a getter and a setter delegate
                // so that change notification can still use this property's name.
                SetProperty(() => Server.FailoverClusterId, x => Server.FailoverClusterId = x, value, "FailoverClusterId");
            }
        }

        public string ServerTitle
        {
            get
            {
                return Server.Title;
            }
            set
            {
                // The title is stored as Server.Title, which is also the value the static
                // validator checks.
                SetProperty(() => Server.Title, x => Server.Title = x, value, "ServerTitle");
            }
        }

        public int ConnectionsCount
        {
            get
            {
                // The count is read live from the list and is never stored.
                return FoundNetworkServers.Count;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                SetProperty(ref _isSelected, value, "IsSelected");
            }
        }
        #endregion

        #region Aggregated properties

        public CentralServer.Server Server { get; private set; }

        public BindingList<ICscFoundNetworkServer> FoundNetworkServers { get; private set; }

        #endregion

        #region Methods

        private void FoundNetworkServers_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Any kind of list change (add, remove or reset) leads here, so the count shown in the
            // grid follows the list.
            NotifyProperties(false);
        }

        #endregion
    }
}

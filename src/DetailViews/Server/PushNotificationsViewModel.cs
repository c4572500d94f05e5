using System;
using System.Linq;
using Csc.Data;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Push notifications server settings view model
    /// </summary>
    public class PushNotificationsViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Properties

        /// <summary>
        /// Gets and sets the Cloud Push Notification Flags
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public CentralServer.CloudPushNotificationFlags CloudPushNotificationFlags
        {
            get { return _cloudPushNotificationFlags; }
            set { SetField2(ref _cloudPushNotificationFlags, value); }
        }
        private CentralServer.CloudPushNotificationFlags _cloudPushNotificationFlags;

        private CentralServer.Policies _policies;
        private CentralServer.Server _resource;

        /// <summary>
        /// Gets whether the policies object was found.
        /// </summary>
        public bool HasPolicies => _policies != null;

        #endregion

        #region IObjectViewModel Methods

        /// <summary>
        /// Requests that the view model loads the properties of the resource.
        /// </summary>
        /// <param name="resource">The resource that the view model will present as properties.</param>
        /// <param name="response">The response received from the most recent SOAP operation.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Load works on a clone, so the resource passed in is not the object this page holds.
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();
            // SingleOrDefault throws if the parent holds more than one policies object; none
            // leaves the flags at their default and HasPolicies false.
            _policies = (CentralServer.Policies)ParentViewModel.Objects.SingleOrDefault(x => x.ObjectType == CentralServer.CSObjectTypes.Policies);

            if (_policies != null)
            {
                var settings = _policies.GetSystemPolicies();
                CloudPushNotificationFlags = settings.CloudPushNotificationFlags;
            }

            // Loading sets the flags through the tracked property, so the baseline is reset
            // afterwards; otherwise the page would open marked as edited.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Requests that the view model save its state to the server.
        /// </summary>
        /// <param name="resource">The resource to save to the server.</param>
        /// <param name="request">The update request collection for this save operation.</param>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            // Reference equality, not Equals: returns when the caller passes back the clone made
            // in Load, so that copy is never written into the policies or queued.
            if ((object)resource == (object)_resource)
                return;

            if (_policies != null)
            {
                Save(this, (CentralServer.Server)resource, _policies, null);
                // Other pages may already have queued the same policies object; adding it again
                // would send it twice in one update, so it is matched by reference and added only
                // when absent.
                if (request.UpdateRequestObjects.FirstOrDefault(x => (object)x.CSObject == (object)_policies) == null)
                    request.UpdateRequestObjects.Add(_policies.ToUpdateRequestObject());
            }
        }

        private static void Save(PushNotificationsViewModel model, CentralServer.Server server,
            CentralServer.Policies policies, CentralServer.Connection connection)
        {
            if (policies != null)
            {
                // The system policies are read, changed and written back as a whole, so only the
                // push notification flags change and other system settings keep their values.
                var settings = policies.GetSystemPolicies();
                settings.CloudPushNotificationFlags = model.CloudPushNotificationFlags;
                policies.SetSystemPolicies(settings);
            }
        }

        #endregion
    }
}

/*
 * Lets the user pick one of three push notification modes for the server. Each check box maps to a
 * CloudPushNotificationFlags value through a CheckEditGroup, and the group's Value is bound to the
 * view model's CloudPushNotificationFlags. The cloud option is hidden unless the
 * CloudPushNotifications feature passes its access check.
 */
using Garvanex.Controls.Helpers;
using System;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public partial class PushNotificationsView : Controls.Controls.CscXtraView
    {
        #region Constructor

        /// <summary>
        /// Creates an instance of PushNotificationsView
        /// </summary>
        public PushNotificationsView()
        {
            InitializeComponent();

            ViewModelType = typeof(PushNotificationsViewModel);

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
            // Must follow InitializeComponent, which creates these check edits. The third entry
            // combines EnableDirect and EnableCloud, so choosing it sets both flags together.
            _radioEditGroup = new CheckEditGroup<CentralServer.CloudPushNotificationFlags?>
                              {
                                  { _disablePushNotification.CheckEdit, CentralServer.CloudPushNotificationFlags.Disable },
                                  { _enableDirectPushNotification.CheckEdit, CentralServer.CloudPushNotificationFlags.EnableDirect },
                                  { _enableDirectAndCloundPushNotifications.CheckEdit, CentralServer.CloudPushNotificationFlags.EnableDirect | CentralServer.CloudPushNotificationFlags.EnableCloud },
                              };

            // This only hides the option; the group mapping above still includes its check edit.
            _enableDirectAndCloundPushNotifications.Visible = new Views.TableViews.FeatureRestriction(Csc.Data.Feature.CloudPushNotifications).CheckAccess();
        }
        #endregion

        #region Private Methods

        private void OnViewModelBinding(Object sender, EventArgs e)
        {
            var viewmodel = (PushNotificationsViewModel)ViewModel;

            // Changes in either the group's Value or the view model property are passed to the
            // other side through property-change notification.
            ControlBindings.AddNotifyPropertyChangedBinding(
                _radioEditGroup,
                x => x.Value,
                viewmodel,
                x => x.CloudPushNotificationFlags);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OnViewModelUnbinding(Object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
        #endregion
    }
}

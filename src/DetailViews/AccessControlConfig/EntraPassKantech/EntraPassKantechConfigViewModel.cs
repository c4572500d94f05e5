/*
 * Holds the editable settings of an EntraPass access-control configuration and moves them to and
 * from an AccessControlConfig resource. ReadConfig copies the host, port and user from the
 * resource, plus only the flag for whether a password is set. It decodes the EntraPass-specific
 * parameters and sets the port to 80 for a new resource. It then resets change tracking, so the
 * loaded values count as unchanged. SaveConfig sets the access-control type and writes the common
 * fields back. It writes a password only when the password block says one is set, and encodes the
 * specific parameters into the resource.
 */
using System;
using CentralServer;

using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech
{
    using AccessControlConfig = CentralServer.AccessControlConfig;

    [View(typeof(EntraPassKantechConfigView))]
    public class EntraPassKantechConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        private string _connectedProgramKey;
        private string _host;
        private int _port;
        private bool _secure;
        private int _tempUnlockTime;
        private string _username;

        public EntraPassKantechConfigViewModel()
        {
            // The password block is created and registered as a sub-model, which makes its edits
            // count toward this view model's changes.
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);
            // Each rule names the property, the object it is checked on, a predicate, and a
            // message. The message format strings are passed no arguments.
            AddValidationRule(() => Host,
                              () => this,
                              x => ValidationHelpers.IsValidHostName(x.Host),
                              x => String.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port,
                              () => this,
                              x => ValidationHelpers.IsValidPort(x.Port),
                              x => String.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // Null, empty and whitespace-only keys all fail, so a key of "  " is rejected.
            AddValidationRule(() => ConnectedProgramKey,
                              () => this,
                              x => !string.IsNullOrWhiteSpace(x.ConnectedProgramKey),
                              x => String.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // The bounds are 1 and 255, so a value of 0 or 300 fails.
            AddValidationRule(() => TempUnlockTime,
                              () => this,
                              x => ValidationHelpers.IsInRange(x.TempUnlockTime, 1, 255),
                              x => String.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        #region Properties

        /// <summary>
        /// Every setter goes through SetProperty2 with its own property name. TrackChanges makes
        /// the change tracker watch the value.
        /// </summary>
        [TrackChanges]
        public bool Secure
        {
            get { return _secure; }
            [UsedImplicitly]
            set { SetProperty2(ref _secure, value, "Secure"); }
        }

        [TrackChanges]
        public string ConnectedProgramKey
        {
            get { return _connectedProgramKey; }
            [UsedImplicitly]
            set { SetProperty2(ref _connectedProgramKey, value, "ConnectedProgramKey"); }
        }

        [TrackChanges]
        public string Host
        {
            get { return _host; }
            [UsedImplicitly]
            set { SetProperty2(ref _host, value, "Host"); }
        }

        [TrackChanges]
        public int TempUnlockTime
        {
            get { return _tempUnlockTime; }
            [UsedImplicitly]
            set { SetProperty2(ref _tempUnlockTime, value, "TempUnlockTime"); }
        }

        /// <summary>
        /// Set only by ReadConfig. It is tracked, but no change notification is raised for it.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.SubModel)]
        public PasswordBlockProperty PasswordBlock { get; private set; }

        [TrackChanges]
        public int Port
        {
            get { return _port; }
            [UsedImplicitly]
            set { SetProperty2(ref _port, value, "Port"); }
        }

        [TrackChanges]
        public string Username
        {
            get { return _username; }
            [UsedImplicitly]
            set { SetProperty2(ref _username, value, "Username"); }
        }

        #endregion

        public void ReadConfig(AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            // Only the is-set flag is loaded. The stored password itself never reaches the view
            // model.
            PasswordBlock.Reset(resource.IsPasswordSet);
            var config = ParameterHelper.DecodeAsAccessControlEntraPassConfig(resource);
            ConnectedProgramKey = config.ConnectedProgramKey;
            Secure = config.Secure;
            // The stored value is unsigned. In the default unchecked context, a value above
            // int.MaxValue wraps to a negative number, which then fails the range rule.
            TempUnlockTime = (int)config.TempUnlockSeconds;
            IsNew = resource.IsNew();
            // For a new resource, port 80 replaces whatever port the resource carried.
            if (IsNew)
            {
                Port = 80;
            }
            // This must follow every assignment, including the default port, or the loaded values
            // would register as user changes.
            ResetChanges();
            UpdateState();
        }

        public void SaveConfig(AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlTypes.EntraPass;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;

            // Equals on objects tolerates a null or boxed value. When the flag is null or false,
            // resource.Password keeps whatever value it already had.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string) PasswordBlock.Password1.Value;
            }

            ParameterHelper.Encode(new AccessControlEntraPassConfig
            {
                ConnectedProgramKey = ConnectedProgramKey,
                Secure = Secure,
                TempUnlockSeconds = (uint)TempUnlockTime,
            }, resource);
        }
    }
}

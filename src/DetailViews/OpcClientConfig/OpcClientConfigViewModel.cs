/*
 * Edits an OPC client configuration resource. Load copies the resource's fields into bindable
 * properties and resets change tracking. The user edits them under the validation rules, and
 * BeginSave writes them back into the resource being saved. The server id can be chosen through a
 * server selection dialog only while the resource is new. The password is written only when the
 * password block reports one was set. Items created through GetNewItem start enabled.
 */
using System;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;
using S = Garvanex.Shell.Properties.Resources;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
    public class OpcClientConfigViewModel : ResourceViewModel<CentralServer.OpcClientConfig>, ITitleProvider
    {
        private string _host;
        private string _progId;
        /// <summary>
        /// The resource last passed to Load; IsNew is derived from it.
        /// </summary>
        private CentralServer.OpcClientConfig _resource;
        private string _title;
        private string _username;

        public OpcClientConfigViewModel() : base(DatabaseType.OpcClientConfig)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);

            // Enabled only for new resources, through CanExecuteSelectServerIdCommand.
            SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);

            // Validation
            AddValidationRule(
                () => ServerId,
                () => this,
                x => x.ServerId != 0,
                x => S.GenericValidation_FieldValueIsNotSelected_ErrorFormat);

            AddValidationRule(
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => S.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);

            // An empty host passes. A non-empty one must be a valid host name.
            AddValidationRule(
                () => Host,
                () => this,
                x => string.IsNullOrEmpty(Host) || ValidationHelpers.IsValidHostName(x.Host),
                x => S.GenericValidation_Field_NotValidHost_ErrorFormat);

            // ProgId is required, unlike Host and Username.
            AddValidationRule(
                () => ProgId,
                () => this,
                x => !string.IsNullOrWhiteSpace(ProgId),
                x => S.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat);
        }

        [TrackChanges, Page("Details")]
        public string Host
        {
            get { return _host; }
            [UsedImplicitly]
            set { SetProperty2(ref _host, value, "Host"); }
        }

        /// <summary>
        /// Set only in Load. It gates server selection, so a saved resource keeps its server.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; private set; }

        [TrackChanges(TrackChangesDetectionOptions.TrackInverted)]
        public PasswordBlockProperty PasswordBlock { get; private set; }

        [TrackChanges, Page("Details")]
        public string ProgId
        {
            get { return _progId; }
            [UsedImplicitly]
            set { SetProperty2(ref _progId, value, "ProgId"); }
        }

        [NotifyPropertyChanged(false)]
        public ICommand SelectServerIdCommand { get; }

        /// <summary>
        /// Plain setter without SetProperty2. ExecuteSelectServerIdCommand calls Update itself
        /// after changing it. Zero fails the validation rule, so a server must be chosen.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges, Page("Details")]
        public int ServerId { get; private set; }

        [TrackChanges, Page("Details")]
        public string Username
        {
            get { return _username; }
            [UsedImplicitly]
            set { SetProperty2(ref _username, value, "Username"); }
        }

        [TrackChanges, Page("Details")]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, "Title"); }
        }

        public bool CanExecuteSelectServerIdCommand()
        {
            return IsNew;
        }

        public void ExecuteSelectServerIdCommand()
        {
            // The current id goes in by ref. ServerId changes, and Update runs, only when
            // SelectServerForDevice returns true.
            IResource server = new Resource {Id = ServerId};
            if (Common.Utils.SelectServerForDevice(ref server))
            {
                ServerId = server.Id;
                Update();
            }
        }

        protected override void BeginSave(CentralServer.OpcClientConfig resource, UpdateRequest request)
        {
            resource.Title = Title;
            resource.Host = Host;
            resource.User = Username;
            resource.ProgId = ProgId;
            resource.ServerId = ServerId;
            // The password is copied only when the block says one was set. Otherwise BeginSave
            // does not assign Password at all.
            if (PasswordBlock.IsPasswordSet.Value.Equals(true))
            {
                resource.Password = (string) PasswordBlock.Password1.Value;
            }
        }

        protected override CentralServer.OpcClientConfig GetNewItem()
        {
            var ndr = base.GetNewItem();
            // Items created through this override start enabled.
            ndr.IsEnabled = true;
            return ndr;
        }

        protected override void Load(CentralServer.OpcClientConfig resource, ObjectResult response)
        {
            _resource = resource;
            Title = resource.Title;
            Host = resource.Host;
            Username = resource.User;
            ProgId = resource.ProgId;
            ServerId = resource.ServerId;
            // The block is reset from the resource's IsPasswordSet flag, not from a stored
            // password.
            PasswordBlock.Reset(resource.IsPasswordSet);
            IsNew = _resource.IsNew();

            // ResetChanges runs after every property is assigned, so the loaded values become the
            // baseline and are not counted as edits. UpdateState then runs with IsNew already set.
            ResetChanges();
            UpdateState();
        }
    }
}

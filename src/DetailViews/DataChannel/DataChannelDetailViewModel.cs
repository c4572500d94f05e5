/*
 * Holds the editable state of one data channel for its detail page. Load copies the channel's
 * fields in and clears change tracking, and Save writes the editable ones back. Data source,
 * recording config and storage are chosen through three commands that open pickers from
 * Common.Utils. The storage picker receives a resource context whose server comes from the loaded
 * channel or from the last chosen data source. A validation rule requires a Title, and SourceGuid
 * is read from the channel but never saved.
 */
using System;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        /// <summary>
        /// Passed to the storage picker. Load and ExecuteSelectDataSourceCommand replace its Server
        /// with a new object holding only an Id.
        /// </summary>
        private readonly ResourceContext _resourceContext;
        #region Private Fields

        private int _dataSourceId;
        private CentralServer.ICSObject _resource;
        private string _title;
        private string _dataId;
        #endregion

        public DataChannelDetailViewModel()
        {
            _resourceContext = new ResourceContext();
            SelectDataSourceCommand = new HardCommand(ExecuteSelectDataSourceCommand, CanExecuteSelectDataSourceCommand);
            SelectRecordingConfigCommand = new HardCommand(ExecuteSelectRecordingConfigCommand, CanExecuteSelectRecordingConfigCommand);
            SelectStorageCommand = new HardCommand(ExecuteSelectStorageCommand, CanExecuteSelectStorageCommand);

            // Rejects a Title that is null, empty or only whitespace, with an error-severity
            // message.
            AddValidationRule(() => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
                ValidationSeverity.Error);
        }

        #region PublicProperties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MainstreamStorageId { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int MainstreamRecordingConfigId { get; private set; }

        public ICommand SelectDataSourceCommand { get; }
        public ICommand SelectRecordingConfigCommand { get; }
        public ICommand SelectStorageCommand { get; }
        #endregion

        #region Implementation of ICSObjectDetailViewModel
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }
        #endregion

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string DataId
        {
            get => _dataId;
            set => SetField2(ref _dataId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int DataSourceId
        {
            get => _dataSourceId;
            set => SetField2(ref _dataSourceId, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string SourceGuid { get; private set; }

        #region ICsObjectDetailViewModel Members

        /// <summary>
        /// Throws InvalidCastException unless the resource is a CentralServer.DataChannel.
        /// ResetChanges runs after all assignments, so the loaded values become the tracked
        /// baseline rather than edits.
        /// </summary>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            var concreteResource = (CentralServer.DataChannel)_resource;

            Title = concreteResource.Title;
            DataSourceId = concreteResource.ParentId;
            DataId = concreteResource.DataId;
            // Format "D" gives 32 hex digits in hyphenated 8-4-4-4-12 groups, and the result is
            // then upper-cased.
            SourceGuid = concreteResource.SourceGuid.ToString("D").ToUpperInvariant();
            MainstreamRecordingConfigId = concreteResource.RecordingGroupId;
            MainstreamStorageId = concreteResource.MainStorageId;
            _resourceContext.Server = new CentralServer.Server {Id = concreteResource.ServerId };
            IsNew = _resource.IsNew();

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Writes back only the editable fields. SourceGuid, ServerId and IsNew are left as they
        /// are on the resource.
        /// </summary>
        public void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            var concreteResource = (CentralServer.DataChannel)resource;
            concreteResource.Title = Title;
            concreteResource.ParentId = DataSourceId;
            concreteResource.DataId = DataId;
            concreteResource.RecordingGroupId = MainstreamRecordingConfigId;
            concreteResource.MainStorageId = MainstreamStorageId;
        }
        #endregion

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;
            set => SetField2(ref _title, value);
        }

        #region Implementation of Command Helpers

        public bool CanExecuteSelectDataSourceCommand() => true;

        private bool CanExecuteSelectRecordingConfigCommand() => true;

        private bool CanExecuteSelectStorageCommand() => true;

        /// <summary>
        /// Starts the picker from the current data source id. On confirm it refreshes the resource
        /// list and then reads the chosen data source from the cache. If that source's ServerId
        /// differs from the context's server, the context moves to the new server (0 when the
        /// source isn't cached) and MainstreamStorageId resets to 0. For example, moving from a
        /// source on server 3 to one on server 5 clears the storage chosen for server 3.
        /// </summary>
        private void ExecuteSelectDataSourceCommand()
        {
            CentralServer.IResource resource = new CentralServer.DataSource { Id = _dataSourceId };

            if (Common.Utils.SelectDataSource(ref resource, true))
            {
                DataSourceId = resource.Id;
                // Must come before GetCachedItem so the cached data source reflects the refreshed
                // list.
                Globals.CurrentSession.DataReader.Refresh(new[] { CentralServer.CSObjectTypes.RESOURCE_LIST });
                var updatedDataSource = Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.DataSource>(resource.Id);
                var updatedDataSourceMidrangeConnectorServerId = updatedDataSource?.ServerId;
                if (_resourceContext.Server?.Id != updatedDataSourceMidrangeConnectorServerId)
                {
                    var serverId = updatedDataSource?.ServerId ?? 0;
                    _resourceContext.Server = new CentralServer.Server { Id = serverId };
                    MainstreamStorageId = 0;
                }

                Update();
            }
        }

        private void ExecuteSelectRecordingConfigCommand()
        {
            CentralServer.IResource resource = new CentralServer.Resource { Id = MainstreamRecordingConfigId };
            if (Common.Utils.SelectRecordingConfig(ref resource))
            {
                MainstreamRecordingConfigId = resource.Id;
            }
            // Update runs whether or not the picker was confirmed.
            Update();
        }

        private void ExecuteSelectStorageCommand()
        {
            var storageId = MainstreamStorageId;
            // The picker edits a local copy through ref. The property changes only when the picker
            // returns true, so a cancel keeps the previous storage id.
            if (Common.Utils.SelectServerStorageId(ref storageId, _resourceContext, false, false))
            {
                MainstreamStorageId = storageId;
            }

            Update();
        }
        #endregion
    }
}

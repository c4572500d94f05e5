/*
 * Holds the editable state of a door configuration: title, access control config id, system id and
 * channel id. Load copies these from a CentralServer.DoorConfig and resets change tracking, and
 * BeginSave copies them back. Three select commands open pickers. System id selection is allowed
 * only once an access control config is set and no lookup is running, and it fills both SystemId
 * and Title from the chosen security area. Validation rejects a blank title, a zero access control
 * id and a blank system id.
 */
#region

using System;
using System.Linq;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.SecurityZoneConfig;

#endregion

namespace Garvanex.Shell.Views.DetailViews.DoorConfig
{
    /// <summary>
    ///     ViewModel class that represents the view for the configuration of a Door.
    /// </summary>
    public class DoorConfigViewModel : ResourceViewModel<CentralServer.DoorConfig>, ITitleProvider
    {
        #region Fields

        /// <summary>
        /// True while ExecuteSelectSystemIdCommand is running. CanExecuteSelectSystemIdCommand
        /// reads it to disable a second selection.
        /// </summary>
        private bool _busy;
        private CentralServer.DoorConfig _resource;
        private string _title;

        #endregion

        #region Constructors

        public DoorConfigViewModel() : base(DatabaseType.System)
        {
            // Each HardCommand pairs an Execute method with its CanExecute method below.
            SelectAccessControlConfigIdCommand = new HardCommand(ExecuteSelectAccessControlConfigIdCommand, CanExecuteSelectAccessControlConfigIdCommand);

            SelectSystemIdCommand = new HardCommand(ExecuteSelectSystemIdCommand, CanExecuteSelectSystemIdCommand);

            SelectChannelIdCommand = new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand);

            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            // A title of "   " fails, as do null and empty titles.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // Zero means no access control config was chosen, which is also the default for a new
            // model.
            AddValidationRule(() => AccessControlConfigId, () => this, x => x.AccessControlConfigId != 0, x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
            AddValidationRule(() => SystemId, () => this, x => !string.IsNullOrWhiteSpace(SystemId), x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        #endregion

        /// <summary>
        /// The setter is private, so the value changes only through the select command or Load.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        [Page("Details")]
        public int AccessControlConfigId { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        [Page("Details")]
        public int ChannelId { get; private set; }

        public ICommand SelectAccessControlConfigIdCommand { get; private set; }

        public ICommand SelectChannelIdCommand { get; private set; }

        public ICommand SelectSystemIdCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        [Page("Details")]
        public string SystemId { get;  private set; }

        /// <summary>
        /// Unlike the other properties, Title has a public setter because the page binds it two-way
        /// to a text editor.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        [Page("Details")]
        public string Title
        {
            get { return _title; }

            [UsedImplicitly]
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        public bool CanExecuteSelectAccessControlConfigIdCommand()
        {
            return true;
        }

        public bool CanExecuteSelectChannelIdCommand()
        {
            return true;
        }

        /// <summary>
        /// With AccessControlConfigId at 0 this returns false, because the security areas are
        /// fetched for that id.
        /// </summary>
        public bool CanExecuteSelectSystemIdCommand()
        {
            return !_busy && AccessControlConfigId != 0;
        }

        /// <summary>
        ///     Selects the access control.
        /// </summary>
        public void ExecuteSelectAccessControlConfigIdCommand()
        {
            // The current id is wrapped so the picker can start from it. If the picker returns
            // false, the id stays unchanged, and Update runs either way.
            IResource resource =new Resource{Id = AccessControlConfigId};
            if (Utils.SelectAccessControlConfig(ref resource))
            {
                AccessControlConfigId = resource.Id;
            }
            Update();
        }

        public void ExecuteSelectChannelIdCommand()
        {
            // Same pattern as the access control picker, with the channel id passed by ref.
            int id = ChannelId;
            if (Utils.SelectChannel(ref id, null, true, false, null))
            {
                ChannelId = id;
            }
            Update();
        }

        /// <summary>
        ///     Selects the source identifier.
        /// </summary>
        public async void ExecuteSelectSystemIdCommand()
        {
            // Set before the await, so the command stays disabled while the query and dialog are
            // open.
            _busy = true;

            try
            {
                // The values are copied before the await, so the query and the preselection use
                // the values from the moment of the click.
                string systemId = SystemId;
                int accessControlId = AccessControlConfigId;

                var areas = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetSecurityItems(accessControlId, ResourceType.SecurityArea));
                // Preselects the area whose SystemId matches. The result is null when systemId is
                // empty or no area matches.
                var selectedArea = !string.IsNullOrEmpty(systemId) ? areas.FirstOrDefault(x => x.SystemId == systemId) : null;
                var viewModel = new SingleItemSelectorViewModel<SecurityItemRaw>(areas, null) {Current = selectedArea};

                if ((bool) DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper
                {
                    View = new SecurityZoneGridSelectorView {ViewModel = viewModel, TableCaption = Properties.Resources.DoorConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation},
                    ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.FormHeader}))
                {
                    if (viewModel.Current != null)
                    {
                        // Choosing an area also overwrites Title with the area's title.
                        SystemId = viewModel.Current.SystemId;
                        Title = viewModel.Current.Title;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the query or the dialog are shown here instead of leaving this
                // async void method.
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                // Runs even after an exception, so the command is enabled again.
                _busy = false;
                Update();
            }
        }

        protected override void BeginSave(CentralServer.DoorConfig resource, UpdateRequest request)
        {
            resource.Title = Title;
            resource.AccessControlId = AccessControlConfigId;
            // Trims only when SystemId is not null; for example, " A1 " is saved as "A1", and null
            // stays null.
            resource.SystemId = SystemId != null ? SystemId.Trim() : SystemId;
            resource.ChannelId = ChannelId;
        }

        protected override void Load(CentralServer.DoorConfig resource, ObjectResult response)
        {
            _resource = resource;

            AccessControlConfigId = resource.AccessControlId;
            SystemId = resource.SystemId;
            Title = resource.Title;
            ChannelId = resource.ChannelId;
            // ResetChanges runs after all four assignments, so the loaded values are not counted
            // as pending edits.
            ResetChanges();
            Update();
        }
    }
}

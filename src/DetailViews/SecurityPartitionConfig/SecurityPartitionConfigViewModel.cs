/*
 * View model holding the editable fields of a security partition configuration. Load copies the
 * fields from a resource and resets change tracking, and BeginSave writes them back onto the
 * resource being saved. Three commands open selectors for the access control config, the system
 * and the channel. The system selector is enabled only after an access control config is chosen
 * and only while no earlier system lookup is running. Validation requires a non-blank Title, a
 * nonzero AccessControlConfigId and a non-blank SystemId; ChannelId has no rule.
 */
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.SecurityPartitionConfig
{
    using SecurityPartitionConfig = CentralServer.SecurityPartitionConfig;

    /// <summary>
    /// A view model for editing a security partition configuration.
    /// </summary>
    public class SecurityPartitionConfigViewModel : ResourceViewModel<SecurityPartitionConfig>, ITitleProvider
    {
        private SecurityPartitionConfig _resource;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityPartitionConfigViewModel"/>
        /// class.
        /// </summary>
        public SecurityPartitionConfigViewModel() : base(DatabaseType.AdminDatabase)
        {
            // Each command pairs an Execute method with a CanExecute method defined below.
            SelectAccessControlConfigIdCommand = new HardCommand(ExecuteSelectAccessControlConfigIdCommand, CanExecuteSelectAccessControlConfigIdCommand);
            SelectSystemIdCommand = new HardCommand(ExecuteSelectSystemIdCommand, CanExecuteSelectSystemIdCommand);
            SelectChannelIdCommand = new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand);

            // This registers the Details page that the Page("Details") attributes on the tracked
            // properties refer to.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            AddValidationRule
            (
                () => Title,
                () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat)
            );

            // Zero counts as not selected. A freshly loaded config with AccessControlId 0 fails
            // this rule until one is picked.
            AddValidationRule
            (
                () => AccessControlConfigId,
                () => this,
                x => x.AccessControlConfigId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat)
            );

            AddValidationRule
            (
                () => SystemId,
                () => this,
                x => !string.IsNullOrWhiteSpace(this.SystemId),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat)
            );
        }

        /// <summary>
        /// This is true for the whole run of ExecuteSelectSystemIdCommand, across the awaited fetch
        /// and the dialog, and it disables that command meanwhile.
        /// </summary>
        private bool _busy = false;

        private string _title;

        /// <summary>
        /// Gets the access control configuration id.
        /// </summary>
        [TrackChanges, Page("Details"), NotifyPropertyChanged(false)]
        public int AccessControlConfigId { get; private set; }

        /// <summary>
        /// ChannelId is set only by Load and by the channel selector.
        /// </summary>
        [TrackChanges, Page("Details"), NotifyPropertyChanged(false)]
        public int ChannelId { get; private set; }

        /// <summary>
        /// Gets the associated command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectAccessControlConfigIdCommand { get; }

        /// <summary>
        /// Gets the associated command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectChannelIdCommand { get; }

        /// <summary>
        /// Gets the associated command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectSystemIdCommand { get; }
        /// <summary>
        /// Gets the system id.
        /// </summary>
        [TrackChanges, Page("Details"), NotifyPropertyChanged(false)]
        public string SystemId { get; private set; }

        /// <summary>
        /// Gets or sets the Title.
        /// </summary>
        [TrackChanges, Page("Details"), NotifyPropertyChanged(false)]
        public string Title
        {
            get
            {
                return this._title;
            }

            [UsedImplicitly]
            set
            {
                this.SetField2(ref this._title, value);
            }
        }

        /// <summary>
        /// CanExecuteSelectAccessControlConfigIdCommand method.
        /// </summary>
        public bool CanExecuteSelectAccessControlConfigIdCommand()
        {
            return true;
        }

        /// <summary>
        /// CanExecuteSelectChannelIdCommand method.
        /// </summary>
        public bool CanExecuteSelectChannelIdCommand()
        {
            return true;
        }

        /// <summary>
        /// CanExecuteSelectSystemIdCommand method.
        /// </summary>
        public bool CanExecuteSelectSystemIdCommand()
        {
            // This check blocks a second system lookup while one is in progress.
            if (_busy)
            {
                return false;
            }

            // The system list is fetched by access control id, so no system can be chosen until
            // that id is nonzero.
            return AccessControlConfigId != 0;
        }

        /// <summary>
        /// ExecuteSelectAccessControlConfigIdCommand method.
        /// </summary>
        public void ExecuteSelectAccessControlConfigIdCommand()
        {
            // The current id is passed by ref inside a Resource. On a true result, the object the
            // selector returns is read as ICSObject and its Id is cast to int.
            IResource temp = new Resource
            {
                Id = AccessControlConfigId
            };

            if (Garvanex.Shell.Views.Common.Utils.SelectAccessControlConfig(ref temp))
            {
                AccessControlConfigId = (int)((ICSObject)temp).Id;
            }

            // Update runs whether the selection was accepted or cancelled.
            Update();
        }

        /// <summary>
        /// ExecuteSelectChannelIdCommand method.
        /// </summary>
        public void ExecuteSelectChannelIdCommand()
        {
            // The selector works on a copy, so a false result leaves ChannelId unchanged even if
            // the selector modified the copy.
            var selection = ChannelId;

            if (Garvanex.Shell.Views.Common.Utils.SelectChannel(ref selection))
            {
                ChannelId = selection;
            }

            Update();
        }

        /// <summary>
        /// ExecuteSelectSystemIdCommand method.
        /// </summary>
        public async void ExecuteSelectSystemIdCommand()
        {
            // Because the method is async void, callers cannot observe its failures, so all
            // exceptions are handled inside.
            _busy = true;

            try
            {
                // Both values are captured before the await, so the query and the preselection use
                // the state from when the command started.
                string currentSystemId = SystemId;
                int accessControlId = AccessControlConfigId;

                List<SecurityItemRaw> systems = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetSecurityItems(accessControlId, ResourceType.SecurityPartition));
                // An empty current id skips the lookup. Otherwise the first row with an equal
                // SystemId is preselected, or nothing if no row matches.
                SecurityItemRaw selectedSystem = string.IsNullOrEmpty(currentSystemId) ? null : systems.FirstOrDefault(x => x.SystemId == currentSystemId);
                var dialog = new SingleItemSelectorViewModel<SecurityItemRaw>(systems)
                {
                    Current = selectedSystem
                };

                var dialogRes = (bool)DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper
                {
                    View = new SecurityPartitionGridSelectorView { ViewModel = dialog, TableCaption = Resources.SecurityPartitionConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation },
                    ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Select
                });

                // Accepting a row overwrites Title with that row's title as well as setting
                // SystemId. A cancelled dialog or an empty selection changes neither.
                if (dialogRes && dialog.Current != null)
                {
                    SystemId = dialog.Current.SystemId;
                    Title = dialog.Current.Title;
                }
            }
            catch (Exception ex)
            {
                // Failures during the fetch or the dialog are shown to the user and not rethrown.
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                // On every path the flag is cleared and Update is called, which lets the command
                // be enabled again.
                _busy = false;
                Update();
            }
        }

        /// <summary>
        /// AccessControlConfigId is saved into the resource's AccessControlId property.
        /// </summary>
        protected override void BeginSave(SecurityPartitionConfig resource, UpdateRequest request)
        {
            resource.Title = Title;
            resource.AccessControlId = AccessControlConfigId;
            resource.SystemId = SystemId;
            resource.ChannelId = ChannelId;
        }

        /// <summary>
        /// Load assigns all four fields and only then calls ResetChanges, so the loaded values form
        /// the baseline rather than counting as edits.
        /// </summary>
        protected override void Load(SecurityPartitionConfig resource, ObjectResult response)
        {
            _resource = resource;
            AccessControlConfigId = resource.AccessControlId;
            SystemId = resource.SystemId;
            Title = resource.Title;
            ChannelId = resource.ChannelId;
            ResetChanges();
            UpdateState();
        }
    }
}

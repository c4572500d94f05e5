namespace Garvanex.Shell.Views.DetailViews.SecurityOutputConfig
{
    using System;
    using System.Linq;
    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Views.Common;
    using Csc.Views;

    /// <summary>
    /// <see cref="SecurityOutputConfigViewModel"/> class.
    /// </summary>
    public class SecurityOutputConfigViewModel : ResourceViewModel<CentralServer.SecurityOutputConfig>, ITitleProvider
    {
        #region | Constructors |

        /// <summary>
        /// <see cref="SecurityOutputConfigViewModel"/> constructor.
        /// </summary>
        public SecurityOutputConfigViewModel()
        {
            // The system selector stays disabled until an access control configuration is chosen
            // and no door list is being fetched. The other two selectors are always available.
            SelectAccessControlConfigIdCommand = new HardCommand(ExecuteSelectAccessControlConfigIdCommand, CanExecuteSelectAccessControlConfigIdCommand);
            SelectSystemIdCommand = new HardCommand(ExecuteSelectSystemIdCommand, CanExecuteSelectSystemIdCommand);
            SelectChannelIdCommand = new HardCommand(ExecuteSelectChannelIdCommand, CanExecuteSelectChannelIdCommand);
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));

            // Rejects a title that is null, empty or only whitespace.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // Zero means no access control configuration has been selected.
            AddValidationRule(() => AccessControlConfigId, () => this, x=>x.AccessControlConfigId != 0,
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // The door's system ID must be non-blank before saving.
            AddValidationRule(() => SystemId, () => this, x => !string.IsNullOrWhiteSpace(SystemId),
                x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }
        #endregion

        #region | Fields: Private |

        /// <summary>
        /// Field member. States as there is busy at the moment and you should not execute commands which can interact
        /// with the database connections at the moment.
        /// </summary>
        private bool _busy;

        /// <summary>
        /// Field member. Contains accociated security output config object.
        /// </summary>
        private CentralServer.SecurityOutputConfig _resource;

        /// <summary>
        /// Field member. Contains security output's title.
        /// </summary>
        private string _title;
        #endregion

        #region | Properties |

        /// <summary>
        /// Property member. Gets or sets the access control ID.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public int AccessControlConfigId { get; private set; }

        /// <summary>
        /// Property member. Gets or sets the channel ID.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public int ChannelId { get; private set; }

        /// <summary>
        /// Property member. Select access control ID command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectAccessControlConfigIdCommand { get; }

        /// <summary>
        /// Property member. Select Channel ID command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectChannelIdCommand { get; }

        /// <summary>
        /// Property member. Select system ID command.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand SelectSystemIdCommand { get; }

        /// <summary>
        /// Property member. Gets or sets the system ID.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public string SystemId { get; private set; }
        
        /// <summary>
        /// Property member. Gets or sets title.
        /// </summary>
        [TrackChanges]
        [Page(nameof(PageViewType.Details))]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get
            {
                return _title;
            }
            [UsedImplicitly]
            set
            {
                SetField2(ref _title, value);
            }
        }
        #endregion

        #region | Methods Public |
        /// <summary>
        /// Method member. Checks that select access control ID command is available at the moment.
        /// </summary>
        /// <returns>
        /// True - is available; false - isn't available.
        /// </returns>
        public bool CanExecuteSelectAccessControlConfigIdCommand()
        {
            return true;
        }

        /// <summary>
        /// Method member. Checks that select channel ID command is available at the moment.
        /// </summary>
        /// <returns>
        /// True - is available; false - isn't available.
        /// </returns>
        public bool CanExecuteSelectChannelIdCommand()
        {
            return true;
        }

        /// <summary>
        /// Method member. Checks that select system ID command is available at the moment.
        /// </summary>
        /// <returns>
        /// True - is available; false - isn't available.
        /// </returns>
        public bool CanExecuteSelectSystemIdCommand()
        {
            // _busy keeps a second door list request from starting while one is still pending.
            return !_busy && AccessControlConfigId != 0;
        }

        /// <summary>
        /// Method member. Execute access control selection command.
        /// </summary>
        public void ExecuteSelectAccessControlConfigIdCommand()
        {
            // The current ID is passed in so the selector can start from it. It is overwritten
            // only when the selector returns true.
            CentralServer.IResource resource = new CentralServer.Resource { Id = AccessControlConfigId };
            if (Common.Utils.SelectAccessControlConfig(ref resource))
            {
                AccessControlConfigId = resource.Id;
            }
            // Runs even on cancel, so command availability is re-evaluated after every selection
            // attempt.
            Update();
        }

        /// <summary>
        /// Method member. Execute channel selection command.
        /// </summary>
        public void ExecuteSelectChannelIdCommand()
        {
            var channelId = ChannelId;
            if (Common.Utils.SelectChannel(ref channelId))
            {
                ChannelId = channelId;
            }
            Update();
        }

        /// <summary>
        /// Method member. Execute system selection command.
        /// </summary>
        public async void ExecuteSelectSystemIdCommand()
        {
            // Set before the first await so the command reports unavailable during the fetch and
            // the dialog.
            _busy = true;
            try
            {
                // Copied before the await so the query and lookup use the values as of the click.
                var systemId = SystemId;
                var accessControlId = AccessControlConfigId;
                var systems = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetSecurityItems(accessControlId, CentralServer.ResourceType.Door));

                // An empty SystemId, or one missing from the returned list, leaves no row
                // preselected. FirstOrDefault takes the first match if IDs repeat.
                var systemItem = !string.IsNullOrEmpty(systemId)
                    ? systems.FirstOrDefault(x => x.SystemId == systemId)
                    : null;

                var viewModel = new SingleItemSelectorViewModel<CentralServer.SecurityItemRaw>(systems) { Current = systemItem };

                var result = DialogUtils.ShowDialogView(new ViewWrapper
                {
                    View = new SecurityOutputGridSelectorView { ViewModel = viewModel, TableCaption = Garvanex.Shell.Properties.Resources.SecurityOutputConfigDetailViewModel_ExecuteSelectSystemIdCommand_TableCation },
                    ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Dialog
                });
                // Both fields change only when the dialog is confirmed with a row selected.
                if (result && viewModel.Current != null)
                {
                    SystemId = viewModel.Current.SystemId;
                    // The door's title replaces whatever title was typed before.
                    Title = viewModel.Current.Title;
                }
            }
            catch (Exception ex)
            {
                DialogUtils.ShowExceptionDialog(ex);
            }
            finally
            {
                // Runs in finally so a failed fetch or dialog cannot leave the system selector
                // disabled.
                _busy = false;
                Update();
            }
        }
        #endregion

        #region | Methods Private |

        /// <summary>
        /// Method member. Executes before saving (update) inner changes.
        /// </summary>
        /// <param name="resource">Model instance.</param>
        /// <param name="request">Set of the data to be updated.</param>
        protected override void BeginSave(CentralServer.SecurityOutputConfig resource, UpdateRequest request)
        {
            // AccessControlConfigId is stored in the resource's AccessControlId field.
            resource.Title = Title;
            resource.AccessControlId = AccessControlConfigId;
            resource.SystemId = SystemId;
            resource.ChannelId = ChannelId;
        }

        /// <summary>
        /// Method member. Loads the data to the view.
        /// </summary>
        /// <param name="resource">Model instance.</param>
        /// <param name="response">Main protocol response related with model instance.</param>
        protected override void Load(CentralServer.SecurityOutputConfig resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            AccessControlConfigId = resource.AccessControlId;
            SystemId = resource.SystemId;
            Title = resource.Title;
            ChannelId = resource.ChannelId;
            // Must follow the assignments, so the loaded values become the baseline for change
            // tracking and do not count as edits.
            ResetChanges();
            UpdateState();
        }
        #endregion
    }
}

/*
 * Details page view model for an LDAP user group whose only editable field is the title, which
 * must not be blank. Load copies the group's title, and Save writes it back to the object that
 * Load received. SelectLdapGroupCommand fetches the external groups from the server behind a
 * cancellable progress dialog. It then shows them in a selector with the group matching the
 * current title preselected, and on confirmation sets Title to the chosen group's full name. A
 * busy flag disables the command while a selection is running.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Csc.Views;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class LdapGroupDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Fields

        /// <summary>
        /// True for the whole run of ExecuteSelectLdapGroupCommand.
        /// CanExecuteSelectLdapGroupCommand reads it, so a second selection cannot start while one
        /// is in progress.
        /// </summary>
        private bool _busy;
        private ICSObject _resource;
        [TrackChanges]
        private string _title;

        #endregion

        #region Constructors and Destructor

        public LdapGroupDetailViewModel()
        {
            AddValidationRule(() => Title, () => this,
                x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.DefaultDetailPageViewModel_TitleField_Error,
                ValidationSeverity.Error
            );
            SelectLdapGroupCommand = new HardCommand(ExecuteSelectLdapGroupCommand, CanExecuteSelectLdapGroupCommand);
        }

        #endregion

        #region Properties

        public ICommand SelectLdapGroupCommand { get; private set; }

        #endregion

        #region Methods

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var ldapGroup = (CentralServer.UserGroupLdap)_resource;
            // Assigned to the backing field rather than through Title, so the SetProperty2 setter
            // is bypassed during load.
            _title = ldapGroup.Title;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.UserGroupLdap)_resource).Title = _title;
        }

        #endregion

        #region ITitleProvider Members and Related

        public string Title
        {
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, nameof(Title)); }
            get { return _title; }
        }

        #endregion

        private bool CanExecuteSelectLdapGroupCommand()
        {
            return !_busy;
        }

        private async void ExecuteSelectLdapGroupCommand()
        {
            try
            {
                _busy = true;

                System.Collections.Generic.List<ExternalUserGroup> ldapGroups;
                using (var cancellationTokenSource = new CancellationTokenSource())
                {
                    Task<System.Collections.Generic.List<ExternalUserGroup>> ldapGroupsTasks = Globals.CurrentSession.DataManager.DoAsync(x => x.GetExternalUserGroups(), cancellationTokenSource.Token);
                    // The progress dialog gets the same token source as the fetch, so the fetch
                    // can be cancelled from the dialog.
                    await DialogUtils.DoWithUiProgressAsync(ldapGroupsTasks, Resources.Ui_Reading_data, Resources.Ui_Reading_data, cancellationTokenSource);

                    // Awaiting the finished task again yields its list, or rethrows its exception,
                    // such as OperationCanceledException after a cancellation.
                    ldapGroups = await ldapGroupsTasks;
                }

                // With an empty title nothing is preselected. Otherwise the first group whose
                // FullName equals the title exactly, case-sensitively, is preselected, or none if
                // no group matches.
                var currentLdapGroup = !string.IsNullOrEmpty(_title) 
                    ? ldapGroups.FirstOrDefault(x => x.FullName == _title) 
                    : null;
                var groupModel = new ExternalUserGroupGridSelectorViewModel(ldapGroups) { Current = currentLdapGroup };

                // The title changes only when the dialog returns true and a row is still selected,
                // so cancelling the dialog keeps the old title.
                if (DialogUtils.ShowDialogView(
                    new ViewWrapper
                    {
                        View = new ExternalUserGroupGridSelectorView { ViewModel = groupModel, TableCaption = Resources.LdapGroupDetailViewModel_ExecuteSelectLdapGroupCommand_TableCation },
                        ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Filter
                    }) && groupModel.Current != null)
                {
                    Title = groupModel.Current.FullName;
                }
            }
            catch (OperationCanceledException)
            {
                // A cancelled fetch leaves the title untouched, and the finally block still clears
                // the busy flag.
                return;
            }
            finally
            {
                _busy = false;

                // Called after _busy is cleared so that state depending on the flag, such as the
                // command's availability, is re-evaluated.
                UpdateState();
            }
        }
    }
}

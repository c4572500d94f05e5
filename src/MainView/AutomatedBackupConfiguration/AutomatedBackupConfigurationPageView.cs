/*
 * Edits an automated backup configuration held in an AutomatedBackupConfigurationPageViewModel.
 * The constructor builds the designer controls, prepares the interval-unit and backup-state
 * lookups and creates the error manager. BindViewModel then gives the lookups their data sources
 * and ties each editor to a view model property, and UnbindViewModel removes those links again.
 * Every editor binding pushes changes to the view model as the user edits, not when the control
 * loses focus.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Csc.Infrastructure.Utililities.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    /// <summary>
    /// Represents a view of automated backup storage.
    /// </summary>
    public partial class AutomatedBackupConfigurationPageView : CscXtraView
    {
        /// <summary>
        /// Shows validation errors for the bound view model; its DataSource is set in BindViewModel
        /// and cleared in UnbindViewModel.
        /// </summary>
        private readonly DxPropertyErrorManager _errorProvider;
        /// <summary>
        /// Wraps the backup-state lookup's repository item, created once the item has been
        /// formatted in the constructor.
        /// </summary>
        private RepositoryItemLookUpEditManager _backupStateManager;
        private RepositoryItemLookUpEditManager _intervalUnitManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutomatedBackupConfigurationPageView"/> class.
        /// </summary>
        public AutomatedBackupConfigurationPageView()
        {
            InitializeComponent();
            // BindViewModel casts ViewModel to this type, so a view model of any other type would
            // throw an InvalidCastException there.
            ViewModelType = typeof(AutomatedBackupConfigurationPageViewModel);
            // The lookup is formatted before its manager wraps the same Properties object.
            _intervalUnit.Properties.FormatForLookupEntry();
            _intervalUnitManager = new RepositoryItemLookUpEditManager(_intervalUnit.Properties);
            _backupState.LookUpEdit.Properties.FormatForLookupEntry();
            _backupStateManager = new RepositoryItemLookUpEditManager(_backupState.LookUpEdit.Properties);

            // Created last, after InitializeComponent, so the controls it covers already exist.
            _errorProvider = new DxPropertyErrorManager(this);
        }

        /// <summary>
        /// Binds the view model.
        /// </summary>
        protected override void BindViewModel()
        {
            var viewModel = (AutomatedBackupConfigurationPageViewModel)ViewModel;
            _errorProvider.DataSource = viewModel;

            // Data sources are assigned before the EditValue bindings so each bound value can be
            // matched to a lookup entry; UpdateRowCount follows each assignment so the row count
            // reflects the new source.
            _intervalUnit.Properties.DataSource = viewModel.DateIntervals;
            _intervalUnit.Properties.UpdateRowCount();
            _backupState.LookUpEdit.Properties.DataSource = viewModel.BackupStates;
            _backupState.LookUpEdit.Properties.UpdateRowCount();
            
            // OnPropertyChanged writes each keystroke or selection to the view model straight
            // away, so validation errors can appear while the user is still typing.
            ControlBindings.AddBinding(
                _dateTime,
                x => x.EditValue,
                viewModel,
                x => x.PreferredDateTime,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _intervalDuration,
                x => x.EditValue,
                viewModel,
                x => x.Interval,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _intervalUnit,
                x => x.EditValue,
                viewModel,
                x => x.DateInterval,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _backupState.LookUpEdit,
                x => x.EditValue,
                viewModel,
                x => x.BackupState,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _historyDepth.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.HistoryDepth,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _directory.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Directory,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // The directory box's button runs SelectFolderCommand, while its text field is bound
            // to Directory above.
            ControlBindings.AddCommandBinding(
                _directory.CscIconTextEditButton.SimpleButton,
                viewModel.SelectFolderCommand);

            // The configuration checkbox is disabled, so the user cannot change it, but its
            // binding still shows the current IncludeConfiguration value.
            _configuration.CheckEdit.Enabled = false;
            ControlBindings.AddBinding(
                _configuration.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeConfiguration,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(
                _events.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeEvents,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _audit.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeAudit,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _vca.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeVca,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _tags.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeTags,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(
                _cloud.CheckEdit,
                x => x.EditValue,
                viewModel,
                x => x.IncludeCloud,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // The cloud option is visible only while AllowCloud is true; IncludeCloud stays bound
            // either way.
            ControlBindings.AddBinding(
                _cloud,
                x => x.Visible,
                viewModel,
                x => x.AllowCloud,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // Runs whenever BackupState changes, with m as the view model, and shows the whole
            // configuration table only while BackupState is true. For example, picking an entry
            // whose value is false hides every row from the time editor down to the cloud
            // checkbox.
            ControlBindings.AddActionBinding(
               this,
               viewModel,
               x => x.BackupState,
               (c, m) =>
               {
                   // Painting is held back while Visible changes so the table does not redraw
                   // part-way through.
                   using (this.NoRedraw())
                   {
                       _configTable.Visible = m.BackupState;
                   }
               });

            // Stores the directory box's caption under the Directory property name, so the view
            // model has the on-screen label for that field.
            viewModel.FieldNames[nameof(viewModel.Directory)] = _directory.Caption;
        }

        /// <summary>
        /// Unbinds the view model.
        /// </summary>
        protected override void UnbindViewModel()
        {
            // The error manager is detached before the bindings are cleared.
            _errorProvider.DataSource = null;
            // Removes every binding added in BindViewModel, including the action binding and the
            // command binding.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent; the null check covers
            // disposal before it is assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

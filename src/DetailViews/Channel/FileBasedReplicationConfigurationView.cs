/*
 * Binds the replication offset editor to the view model's ReplicationOffsetDays once a view model
 * is attached, and registers an error manager that shows that view model's validation errors.
 */
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;
using System;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Represents view for editing replication configuration.
    /// </summary>
    public partial class FileBasedReplicationConfigurationView : DetailView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileBasedReplicationConfigurationView"/> class.
        /// </summary>
        public FileBasedReplicationConfigurationView()
        {
            // Must run first, because the binding below uses the editor it creates.
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Handles binding view model.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Throws if a view model of another type is attached.
            var viewModel = (FileBasedReplicationConfigurationViewModel)ViewModel;

            ControlBindings.AddBinding(
                _replicationOffsetDays.Edit,
                x => x.EditValue,
                viewModel,
                x => x.ReplicationOffsetDays);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
            // The editor's caption is stored under the property's name.
            viewModel.FieldNames[nameof(FileBasedReplicationConfigurationViewModel.ReplicationOffsetDays)] = _replicationOffsetDays.Caption;
        }
    }
}

/*
 * Connects the replication settings view to its view model. The constructor builds the controls
 * and then waits for the ViewModelBinding event. The handler then does four things: it binds five
 * editors two-way to the view model, makes each editor's visibility follow AlertRecording,
 * registers an error manager, and records each editor's caption in the view model's FieldNames.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Garvanex.Controls.Helpers;
    using Csc.Infrastructure.Bindings;
    using Csc.Views;

    /// <summary>
    /// Represents the detail view for the replication configuration.
    /// </summary>
    public partial class ReplicationConfigurationView : DetailView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReplicationConfigurationView"/> class.
        /// </summary>
        public ReplicationConfigurationView()
        {
            this.InitializeComponent();
            // The handler reads the controls created by InitializeComponent, so it is subscribed
            // only after they exist.
            this.ViewModelBinding += this.OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // A direct cast, so a view model of any other type throws InvalidCastException here.
            var viewModel = (ReplicationConfigurationViewModel)this.ViewModel;
            this.ControlBindings.AddBinding(this._alertRecording.CheckEdit, x => x.EditValue, viewModel, x => x.AlertRecording);
            this.ControlBindings.AddBinding(this._preRecordingInterval.Edit, x => x.EditValue, viewModel, x => x.PreAlertRecordingInterval);
            this.ControlBindings.AddBinding(this._postRecordingInterval.Edit, x => x.EditValue, viewModel, x => x.PostAlertRecordingInterval);
            this.ControlBindings.AddBinding(this._maximalAlertEventCount.Edit, x => x.EditValue, viewModel, x => x.MaximalAlertEventCount);
            this.ControlBindings.AddBinding(this._replicationOffsetDays.Edit, x => x.EditValue, viewModel, x => x.ReplicationOffsetDays);

            // One-way bindings: visibility follows AlertRecording, so the pre-interval,
            // post-interval and event-count editors show only while alert recording is checked.
            this.ControlBindings.AddOneWayBinding(this._preRecordingInterval, x => x.Visible, viewModel, x => x.AlertRecording);
            this.ControlBindings.AddOneWayBinding(this._postRecordingInterval, x => x.Visible, viewModel, x => x.AlertRecording);
            this.ControlBindings.AddOneWayBinding(this._maximalAlertEventCount, x => x.Visible, viewModel, x => x.AlertRecording);
            // The x => !x converter inverts the flag. Checking alert recording hides the
            // offset-days editor and its warning label, and unchecking it shows them again.
            this.ControlBindings.AddOneWayBinding(this._replicationOffsetDays, x => x.Visible, viewModel, x => x.AlertRecording, x => !x);
            this.ControlBindings.AddOneWayBinding(this._replicationOffsetWarningLabel, x => x.Visible, viewModel, x => x.AlertRecording, x => !x);

            // Uses the view model as the data source for displaying property errors on this view.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });

            // Stores each editor's visible caption under the name of the view model property it is
            // bound to.
            viewModel.FieldNames[nameof(ReplicationConfigurationViewModel.PreAlertRecordingInterval)] = this._preRecordingInterval.Caption;
            viewModel.FieldNames[nameof(ReplicationConfigurationViewModel.PostAlertRecordingInterval)] = this._postRecordingInterval.Caption;
            viewModel.FieldNames[nameof(ReplicationConfigurationViewModel.MaximalAlertEventCount)] = this._maximalAlertEventCount.Caption;
            viewModel.FieldNames[nameof(ReplicationConfigurationViewModel.ReplicationOffsetDays)] = this._replicationOffsetDays.Caption;
        }
    }
}

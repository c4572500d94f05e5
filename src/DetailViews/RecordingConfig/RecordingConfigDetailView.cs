/*
 * Connects the recording-configuration detail form to its view model. The constructor builds the
 * designer controls and subscribes to ViewModelBinding. The handler then binds each editor to a
 * view-model property, wires the controller button to a command, attaches an error manager and
 * publishes field captions back to the view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public partial class RecordingConfigDetailView : DetailView
    {
        #region Constructors

        /// <summary>
        /// InitializeComponent must come first because the handler reads the designer fields that
        /// it creates.
        /// </summary>
        public RecordingConfigDetailView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        #endregion Constructors

        #region Methods

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if another view-model type is assigned, and
            // every binding below depends on it.
            var vm = (RecordingConfigurationDetailViewModel)ViewModel;
            var cb = ControlBindings;

            // Input controls
            cb.AddBinding(this._titleDetailedTextbox.TextEdit, x => x.Text, vm, x => x.Title);
            cb.AddBinding(this._amountQuotaDetailedTextbox.TextEdit, x => x.Text, vm, x => x.MaxAmount);
            cb.AddBinding(this._durationQuotaDetailedTextbox.TextEdit, x => x.Text, vm, x => x.MaxDuration);
            cb.AddBinding(this._prerecordingIntervalDetailedTextbox.TextEdit, x => x.Text, vm, x => x.PrerecordingInterval);
            // The controller field is read-only in the designer, so ControllerResourceId can only
            // change through ChangeControllerCommand on the button.
            cb.BindResourceId(this._controlledByEdit.CscIconTextEditButton.IconTextEdit, vm, x => x.ControllerResourceId);
            cb.AddCommandBinding(this._controlledByEdit.CscIconTextEditButton.SimpleButton, vm.ChangeControllerCommand);

            cb.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});

            // Field names
            vm.FieldNames["PrerecordingInterval"] = _prerecordingIntervalDetailedTextbox.Caption;
            // The keys match view-model property names, so validation text can name a field by the
            // caption the user sees.
            vm.FieldNames["ControllerResourceId"] = _controlledByEdit.Caption;
        }

        #endregion Methods
    }
}

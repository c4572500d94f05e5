/*
 * Dialog control that edits one schedule item through RecordingScheduleItemViewModel. The
 * parameterless constructor builds the controls and formats the day lookup. Bindings are made in
 * OnLoad, so ViewModel must be set before the control loads. Day and time are bound both ways, the
 * profile title and image one way, and the profile button, OK and Cancel run the view model's
 * commands.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;

using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    public partial class RecordingScheduleItemView : DialogControlBase, IDialogView
    {
        public RecordingScheduleItemView(RecordingScheduleItemViewModel viewModel) :
            this()
        {
            ViewModel = viewModel;
        }

        public RecordingScheduleItemView()
        {
            InitializeComponent();

            var repo = (RepositoryItemLookUpEdit)_day.Properties;

            repo.FormatForLookupEntry();
        }

        public RecordingScheduleItemViewModel ViewModel { get; set; }
        /// <summary>
        /// The interface setter ignores its value, so the view model can only be set through the
        /// typed property or the constructor.
        /// </summary>
        object IView.ViewModel { get => ViewModel; set { } }

        public IDialogViewModel DialogViewModel => ViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;
        IButtonControl IDialogView.CancelButton => _cancelButton;

        protected override void OnLoad(EventArgs e)
        {
            // In the designer this returns before base.OnLoad, so neither the base load logic nor
            // the bindings run there.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // These register handlers that show the view model's property errors and validation
            // errors on the controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(_day, x => x.EditValue, ViewModel, x => x.Day);
            // The day lookup offers twelve entries with values 0 through 11, each shown as text
            // from the day formatter; a Day value outside that range has no entry.
            _day.Properties.BindLookupEditSource(Enumerable.Range(0, 12).Select(x => new LookupEntry<int>(x, x.FormatWith(Globals.Formatters.DayFormatter))));
            _day.Properties.UpdateRowCount(10);

            ControlBindings.AddBinding(_garvanexTimeEdit, x => x.EditValue, ViewModel, x => x.Time);

            ControlBindings.AddOneWayBinding(_recordingProfileEditBox.CscIconTextEditButton.IconTextEdit, x => x.Text, ViewModel, x => x.RecordingProfileTitle);
            ControlBindings.AddOneWayBinding(_recordingProfileEditBox.CscIconTextEditButton.IconTextEdit, x => x.Image, ViewModel, x => x.RecordingProfileImage);
            // The profile text box is read-only, so the profile changes only through this button's
            // command.
            ControlBindings.AddCommandBinding(_recordingProfileEditBox.CscIconTextEditButton.SimpleButton, ViewModel.ChangeControllerCommand, BindingOptions.OnTargetProcessMouseLeftButtonClick);

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand, BindingOptions.OnTargetProcessMouseLeftButtonClick);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand, BindingOptions.OnTargetProcessMouseLeftButtonClick);
        }
    }
}

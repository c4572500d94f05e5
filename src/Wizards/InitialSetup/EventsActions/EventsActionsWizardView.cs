/*
 * Connects the wizard's event checkboxes, email-action boxes and buttons to an
 * EventsActionsWizardViewModel. The constructor ties each email-action box's enabled state to its
 * checkbox, BindViewModel wires values, captions and commands to the view model, and
 * UnbindViewModel clears them all. The dialog host sizes the view through IInitializeView, and
 * InitialSize is only meaningful after InitializeView has run.
 */
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Views.Wizards.InitialSetup;
using Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
    public partial class EventsActionsWizardView : CscXtraView, IDialogView, IInitializeView
    {
        private Size _initialSize;

        public EventsActionsWizardView()
        {
            // Must run first, since every control used below is created here.
            InitializeComponent();

            // The handler below fires only on later changes, so the box's starting state is copied
            // once here.
            _videoLostEmailAction.Enabled = _videoLostEmailNotification.Checked;
            _videoLostEmailNotification.CheckedChanged += (o, e) => _videoLostEmailAction.Enabled = _videoLostEmailNotification.Checked;

            _archiveRecordingErrorEmailAction.Enabled = _archiveRecordingErrorEmail.Checked;
            _archiveRecordingErrorEmail.CheckedChanged += (o, e) => _archiveRecordingErrorEmailAction.Enabled = _archiveRecordingErrorEmail.Checked;
        }

        /// <summary>
        /// A direct cast: it throws if ViewModel is of another type, and gives null while ViewModel
        /// is null.
        /// </summary>
        public EventsActionsWizardViewModel EventsActionsWizardViewModel => (EventsActionsWizardViewModel)ViewModel;

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        public IButtonControl AcceptButton => null;

        public IButtonControl CancelButton => null;

        void IInitializeView.InitializeView(Size proposedSize, Size maximumSize)
        {
            // Height fits header, contents and footer, capped at the host's maximum; for example,
            // heights 150, 500 and 60 with a maximum of 600 give 600, not 710. Width stays as
            // designed.
            int height = System.Math.Min(maximumSize.Height, _header.Height + _contents.Height + _footer.Height);

            _initialSize = new Size(Width, height);
            Size = _initialSize;
        }

        /// <summary>
        /// Reads as an empty size until InitializeView has been called.
        /// </summary>
        Size IInitializeView.InitialSize => _initialSize;

        protected override void BindViewModel()
        {
            // Both error informers read from the same view model, so its validation errors reach
            // the controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            // Re-runs whenever EmailActionCount changes; both buttons share one caption because
            // they depend on the same count.
            ControlBindings.AddActionBinding(this, EventsActionsWizardViewModel, x => x.EmailActionCount, (button, model) =>
            {
                // A count of 0 gives the create caption; a count of 1 or more gives the change
                // caption.
                string buttonCaption = model.EmailActionCount > 0 ? Properties.Resources.EventsActionsWizardView_EmailAction_Change : Properties.Resources.EventsActionsWizardView_EmailActionl_Create;
                _videoLostEmailAction.CscIconTextEditButton.SimpleButton.Text = buttonCaption;
                _archiveRecordingErrorEmailAction.CscIconTextEditButton.SimpleButton.Text = buttonCaption;
            });
            // One-way bindings: the action title and image flow from the view model into the edit
            // box, never back.
            ControlBindings.AddOneWayBinding(_videoLostEmailAction.CscIconTextEditButton.IconTextEdit, x => x.Text, EventsActionsWizardViewModel, x => x.EmailNotificationOnVideoLostActionTitle);
            ControlBindings.AddOneWayBinding(_videoLostEmailAction.CscIconTextEditButton.IconTextEdit, x => x.Image, EventsActionsWizardViewModel, x => x.EmailNotificationOnVideoLostActionImage);
  
            ControlBindings.AddOneWayBinding(_archiveRecordingErrorEmailAction.CscIconTextEditButton.IconTextEdit, x => x.Text, EventsActionsWizardViewModel, x => x.EmailNotificationOnArchiveRecordingErrorActionTitle);
            ControlBindings.AddOneWayBinding(_archiveRecordingErrorEmailAction.CscIconTextEditButton.IconTextEdit, x => x.Image, EventsActionsWizardViewModel, x => x.EmailNotificationOnArchiveRecordingErrorActionImage);

            // OnPropertyChanged pushes each toggle to the view model at once, rather than waiting
            // for the control to be validated.
            ControlBindings.AddBinding(_videoLostEmailNotification, x => x.EditValue, EventsActionsWizardViewModel, x => x.IsEmailNotificationOnVideoLostEnabled, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_videoLostGenerateWarning, x => x.EditValue, EventsActionsWizardViewModel, x => x.IsGenerateWarningOnVideoLostEnabled, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            
            ControlBindings.AddBinding(_archiveRecordingErrorEmail, x => x.EditValue, EventsActionsWizardViewModel, x => x.IsEmailNotificationOnArchiveRecordingErrorEnabled, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_motionDetectionGenerateWarning, x => x.EditValue, EventsActionsWizardViewModel, x => x.IsGenerateWarningOnMotionDetectedEnabled, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

            // OneWayToSource: clicking the button runs the command; the command itself is not
            // pushed back into the button.
            ControlBindings.AddCommandBinding(_videoLostEmailAction.CscIconTextEditButton.SimpleButton, EventsActionsWizardViewModel.ChangeEmailActionForVideoLostCommand, BindingOptions.OneWayToSource, null);
            ControlBindings.AddCommandBinding(_archiveRecordingErrorEmailAction.CscIconTextEditButton.SimpleButton, EventsActionsWizardViewModel.ChangeEmailActionForArchiveRecordingErrorCommand, BindingOptions.OneWayToSource, null);
            ControlBindings.AddCommandBinding(_apply, EventsActionsWizardViewModel.OkCommand, BindingOptions.OneWayToSource, null);
            ControlBindings.AddCommandBinding(_cancel, EventsActionsWizardViewModel.CancelCommand, BindingOptions.OneWayToSource, null);
            ControlBindings.AddCommandBinding(_runConfigurator, EventsActionsWizardViewModel.RunConfiguratorCommand, BindingOptions.OneWayToSource, null);
        }

        protected override void UnbindViewModel()
        {
            // Removes every binding and error informer registered in BindViewModel, so a later
            // bind starts from none.
            ControlBindings.Clear();
        }
    }
}

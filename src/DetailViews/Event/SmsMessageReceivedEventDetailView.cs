/*
 * Ties the SMS-received event form to its view model. When a view model is attached, each editor
 * is bound to a view model property, either two-way or one-way, and the buttons are wired to
 * commands. The field captions are copied into the view model's FieldNames, and an error manager
 * is registered. When the view model is detached, ControlBindings is cleared. The event type and
 * its command come from the parent view model, cast to EventViewModel, while the other fields bind
 * to the detail view model itself.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class SmsMessageReceivedEventDetailView : CscXtraView
    {
        public SmsMessageReceivedEventDetailView()
        {
            InitializeComponent();

            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Bindings are set up on these events rather than here, so they are built each time a
            // view model is attached.
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast throws if ViewModel is of another type, and the parent must be an
            // EventViewModel for the next two bindings.
            var viewModel = (SmsMessageReceivedEventDetailViewModel)ViewModel;

            // Event type.
            ControlBindings.AddBinding(
                _eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                ((EventViewModel)viewModel.ParentViewModel), x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            // Title.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            
            // SourceId.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                viewModel, x => x.SourceId,
                x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // A source id of 0 means no source: the text shows the None resource and the image is
            // null. Otherwise the icon depends on the resource's image type, looked up in the
            // current session's cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image,
                viewModel, x => x.SourceId,
                x => x == 0 ? null : ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)));

            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // Phone.
            ControlBindings.AddBinding(_phone.TextEdit, x => x.EditValue, viewModel, x => x.PhoneNumber);

            // Text.
            ControlBindings.AddBinding(_text.TextEdit, x => x.EditValue, viewModel, x => x.Text);

            // RegExp
            ControlBindings.AddBinding(_isRegExp.CheckEdit, x => x.EditValue, viewModel, x => x.IsRegExp);

            // The keys are view model property names and the values are the captions shown on the
            // form; the source and event type get no entry.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["PhoneNumber"] = _phone.Caption;
            viewModel.FieldNames["Text"] = _text.Caption;
            viewModel.FieldNames["IsRegExp"] = _isRegExp.Caption;

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        private void View_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Runs when the view model is detached and clears the ControlBindings that
            // View_ViewModelBinding filled.
            ControlBindings.Clear();
        }
    }
}

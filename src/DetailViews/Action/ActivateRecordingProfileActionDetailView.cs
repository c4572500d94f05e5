/*
 * Wires the recording-profile action editor to its view model. The constructor builds the controls
 * and waits for the ViewModelBinding event before binding anything. At that point the action type
 * is bound to the parent action view model, and the title, target and recording-profile fields are
 * bound to ActivateRecordingProfileActionDetailViewModel.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using System;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class ActivateRecordingProfileActionDetailView : DetailView
    {
        public ActivateRecordingProfileActionDetailView()
        {
            InitializeComponent();
            // Shows the resource prompt text in the action-type editor while its value is empty.
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // Bindings need a view model, so they are made in this handler rather than in the
            // constructor.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the view is given any other view model type.
            var viewModel = (ActivateRecordingProfileActionDetailViewModel)ViewModel;
            // ACTION TYPE
            ControlBindings.AddBinding(
                _actionType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)viewModel.ParentViewModel,
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // The action type lives on the parent ActionViewModel, so both its value and its
            // select button bind there rather than to the detail view model.
            ControlBindings.AddCommandBinding(
                _actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);
            // TITLE
            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.Text,
                viewModel,
                x => x.Title);
            // TARGET
            ControlBindings.BindResourceId(
                _target.CscIconTextEditButton.IconTextEdit,
                viewModel,
                x => x.TargetId);

            ControlBindings.AddCommandBinding(
                _target.CscIconTextEditButton.SimpleButton,
                viewModel.ChangeTargetCommand);
            // RECORDING PROFILE
            ControlBindings.AddOneWayBinding(
                _recordingProfile.CscIconTextEditButton.IconTextEdit,
                x => x.Text,
                viewModel,
                x => x.RecordingProfileTitle,
                null);

            // Text and image are one-way bindings because the profile can only change through the
            // button's ChangeRecordingProfileCommand, which sets RecordingProfile and with it
            // these computed values.
            ControlBindings.AddOneWayBinding(
                _recordingProfile.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                viewModel,
                x => x.RecordingProfileImage,
                null);

            ControlBindings.AddCommandBinding(
                _recordingProfile.CscIconTextEditButton.SimpleButton,
                viewModel.ChangeRecordingProfileCommand);
        }
    }
}

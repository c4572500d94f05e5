/*
 * Lets a user edit a start-audio-output action by tying this view's controls to a
 * StartAudioOutputActionDetailViewModel. The constructor builds the controls and subscribes to
 * ViewModelBinding, and the handler does all binding once a view model is attached. The
 * action-type editor binds to the parent ActionViewModel, while title, target, path, duration and
 * repeat count bind to the view model itself.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using DevExpress.XtraBars;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class StartAudioOutputActionDetailView
    {
        public StartAudioOutputActionDetailView()
        {
            InitializeComponent();

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            // Binding is deferred to this event because ViewModel is only available once the base
            // view raises it.
            base.ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so attaching any other view-model type throws InvalidCastException
            // here.
            var vm = (StartAudioOutputActionDetailViewModel)ViewModel;

            // Action type
            ControlBindings
                .AddBinding<Controls.Controls.CscIconTextEdit, object, ActionViewModel, ActionTypes>(
                    _actionType.CscIconTextEditButton.IconTextEdit,
                    x => x.EditValue,
                    (ActionViewModel)vm.ParentViewModel,
                    x => x.ActionType,
                    x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            // Both the action-type editor and its button go to the parent, so picking a type
            // changes the parent's ActionType, not this view model.
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand);

            // Title
            ControlBindings
                .AddBinding(_title.TextEdit, x => x.Text, vm, x => x.Title);

            // The target editor is read-only, so the target changes only through
            // ChangeTargetCommand on the button.
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton,
                vm.ChangeTargetCommand);

            ControlBindings
                .AddBinding(_path.TextEdit, x => x.EditValue, vm, x => x.Path);

            ControlBindings
                .AddBinding(_duration.TextEdit, x => x.EditValue, vm, x => x.Duration);


            ControlBindings
                .AddBinding(_repeatCount.TextEdit, x => x.EditValue, vm, x => x.RepeatCount);

            // Stores each control's caption under its property name in FieldNames, linking the
            // three editable parameters to their on-screen labels.
            vm.FieldNames[nameof(vm.Path)] = _path.Caption;
            vm.FieldNames[nameof(vm.Duration)] = _duration.Caption;
            vm.FieldNames[nameof(vm.RepeatCount)] = _repeatCount.Caption;

            // ErrorProvider
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

    }
}

/*
 * Edits one input's title and enabled flag through InputEditorViewModel, and routes the apply and
 * cancel buttons to its commands. Bindings are built each time a view model is bound and cleared
 * on unbind. Validation stops the user leaving the view while the model reports unsaved edits.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class InputEditorView : CscXtraView
    {
        #region Properties 

        public InputEditorViewModel EditorViewModel
        {
            // The cast throws if the bound ViewModel is some other type.
            get { return (InputEditorViewModel)ViewModel; }
        }

        #endregion

        #region Constructors 

        public InputEditorView()
        {
            InitializeComponent();

            Validating += InputEditorView_Validating;
            ViewModelBinding += InputEditorView_ViewModelBinding;
            ViewModelUnbinding += InputEditorView_ViewModelUnbinding;
        }


        #endregion

        private void InputEditorView_Validating(object sender, CancelEventArgs e)
        {
            if (!IsBound)
                return;

            // Change detection runs before IsChanged is read, so the check sees edits not yet
            // reported.
            EditorViewModel.DetectChanges();

            if (!EditorViewModel.IsChanged)
                return;

            DialogUtils.ShowWarning("Input is not saved.", "You need to complete the editing of the selected input to proceed. ", "Warning");

            // Cancelling keeps focus in this view until the user applies or cancels the edit.
            e.Cancel = true;
        }
        #region Implementation 
        private void InputEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (InputEditorViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, vm, x => x.IsEnabled);

            // Flags the editor as changed whenever the model reports Title modified, re-evaluated
            // on each Title change notification.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_title.TextEdit, x => x.IsChanged, vm, x => x.Title,
                x => vm.IsPropertyChanged(nameof(vm.Title)));

            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_isEnabled.CheckEdit, x => x.IsChanged, vm, x => x.IsEnabled,
                x => vm.IsPropertyChanged(nameof(vm.IsEnabled)));

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = EditorViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);
            // The whole view hides while the model has no item to edit.
            ControlBindings.AddOneWayBinding(this, x => x.Visible, EditorViewModel, x => x.HasItem);

            vm.FieldNames[nameof(InputEditorViewModel.Title)] = _title.Caption;
        }

        private void InputEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made in the binding handler; the next bind creates them again.
            ControlBindings.Clear();
        }
        #endregion
    }
}

/*
 * Edits one attribute item by binding the name, XPath, expression text and the regex and
 * case-sensitivity flags to an AttributeEditorViewModel, and wiring the select-node, apply and
 * cancel buttons to its commands. The constructor creates a focus handler, BindViewModel connects
 * all controls, and UnbindViewModel clears them again. While the view model reports changes, the
 * focus handler is enabled, and each message it raises is cancelled if validation fails or edits
 * remain unsaved.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
    public partial class AttributeEditorView : CscXtraView
    {
        /// <summary>
        /// Raises ControlMessageFilter for this view; it is enabled only while the view model's
        /// IsChanged is true.
        /// </summary>
        private readonly ControlFocusHandler _controlFocusHandler;

        public AttributeEditorView()
        {
            InitializeComponent();
            _controlFocusHandler = new ControlFocusHandler { Owner = this };
            // Subscribed once for the view's lifetime; UnbindViewModel does not remove it.
            _controlFocusHandler.ControlMessageFilter += controlFocusHandler_Clicking;
        }

        public AttributeEditorViewModel EditorViewModel
        {
            // The explicit cast throws InvalidCastException if ViewModel is set to another type.
            get { return (AttributeEditorViewModel)ViewModel; }
        }

        protected override void BindViewModel()
        {
            AttributeEditorViewModel vm = (AttributeEditorViewModel)ViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

            ControlBindings.AddBinding(_name.Edit, x => x.EditValue, vm, x => x.Name);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _name.Edit, vm, x => x.Name);

            ControlBindings.AddBinding(_xPath, x => x.EditValue, vm, x => x.XPath);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _xPath, vm, x => x.XPath);

            ControlBindings.AddBinding(_expression, x => x.EditValue, vm, x => x.Text);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _expression, vm, x => x.Text);
            
            ControlBindings.AddBinding(_isRegExp.Edit, x => x.EditValue, vm, x => x.IsRegexp);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _isRegExp.Edit, vm, x => x.IsRegexp);

            ControlBindings.AddBinding(_isCaseSensitive.Edit, x => x.EditValue, vm, x => x.IsCaseSensitive);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _isCaseSensitive.Edit, vm, x => x.IsCaseSensitive);

            // Apply shows the "add" caption for a new item and the other resource text otherwise,
            // updating whenever IsNew changes.
            ControlBindings.AddActionBinding(_apply, EditorViewModel, x => x.IsNew,
                (c, f) => c.Text = f.IsNew
                                       ? Resources.DirectoryEditorView_AddButtonText_IsNew
                                       : Resources.DirectoryEditorView_AddButtonText_IsNotNew);

            // Turns the focus check on and off with IsChanged, so leaving an unedited item is
            // never blocked.
            ControlBindings.AddActionBinding(this, vm, x => x.IsChanged,
                (view, model) => _controlFocusHandler.IsEnabled = vm.IsChanged);

            ControlBindings.AddCommandBinding(_selectNode, EditorViewModel.SelectNodeCommand);
            ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Keys match the bound property names so validation messages can show the on-screen
            // captions; the two check boxes get no entry.
            vm.FieldNames["Name"] = _name.Caption;
            vm.FieldNames["Text"] = _expressionWrapper.Caption;
            vm.FieldNames["XPath"] = _xPathWrapper.Caption;

        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        private void controlFocusHandler_Clicking(object sender, ControlMessageEventArgs e)
        {
            // Messages arriving after UnbindViewModel or before binding are ignored.
            if (!IsBound)
            {
                return;
            }

            if (e.Handled)
            {
                return;
            }

            // A failed Validate() cancels the message and leaves Handled unchanged.
            e.Cancel = !Validate();

            if (!e.Cancel)
            {
                // View models that are not ChangeableViewModel skip the unsaved-changes check
                // entirely.
                ChangeableViewModel viewModel = ViewModel as ChangeableViewModel;
                if (viewModel != null)
                {
                    if (viewModel.IsChanged)
                    {
                        DialogUtils.ShowWarning("Item is not saved.", "You need to complete the editing of the selected item to proceed. ", Resources.Dialog_Caption_Warning);
                        e.Cancel = true;
                        // Handled stops later handlers from acting on this message after the
                        // warning is shown.
                        e.Handled = true;
                    }
                }
            }
        }
    }
}

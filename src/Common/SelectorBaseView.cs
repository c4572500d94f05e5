/*
 * Dialog view that hosts a control supplied at run time between a caption header and an OK/Cancel
 * footer. The constructor removes the designer-built tree, so content comes only through the
 * Control property. That property swaps the hosted control in and out and wires its double-click
 * to the view model's OK command. Once a SelectorBaseViewDialogViewModel is bound, the footer
 * buttons are tied to its OK and Cancel commands. Key handling and search are forwarded to the
 * hosted control when it implements the matching interfaces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Garvanex.Shell.Views.Common
{
    public partial class SelectorBaseView : CscXtraView, IDialogView, ISearchable
    {
        private Control _control;
        public SelectorBaseView()
        {
            this.InitializeComponent();
            this.ViewModelBinding += this.TreeSelectorView_ViewModelBinding;
            this.ViewModelType = typeof(SelectorBaseViewDialogViewModel);
            // Takes the designer tree out of the layout so that only a control set through Control
            // fills the body.
            this.Controls.Remove(_tree);
        }

        public bool ShowCaption
        {
            get { return _header.Visible; }
            set { _header.Visible = value; }
        }

        public Control Control
        {
            get
            {
                return _control;
            }
            set
            {
                // Setting the same control again returns early, so its DoubleClick handler is
                // never attached twice.
                if (_control == value)
                    return;

                if (_control != null)
                {
                    // Detach the old control's handler before removing it, so it can no longer
                    // execute the OK command.
                    _control.DoubleClick -= _control_DoubleClick;
                    Controls.Remove(_control);
                }

                _control = value;

                if (_control != null)
                {
                    Controls.Add(_control);
                    // Bringing it to the front puts it first in docking order, so a Fill-docked
                    // control takes the space left by the header and footer.
                    _control.BringToFront();
                    _control.DoubleClick += _control_DoubleClick;
                }

                (ViewModel as CommandViewModel)?.Update();
            }
        }

        [UsedImplicitly]
        [Category("Appearance"), DefaultValue("")]
        public string Caption
        {
            get
            {
                return _header.Text;
            }
            set
            {
                _header.Text = value;
            }
        }

        /// <summary>
        /// Values assigned through the interface are ignored; the getter returns the view's own
        /// ViewModel.
        /// </summary>
        object IView.ViewModel
        {
            get
            {
                return this.ViewModel;
            }
            set
            {
                // DO NOTHING
            }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get
            {
                return this.ViewModel as IDialogViewModel;
            }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                return _footer.OkButton;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                return _footer.CancelButton;
            }
        }

        #region IInputEventPerformer Implementation

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            (_control as IInputEventPerformer)?.PerformOnKeyDown(e);
            // Marks the key handled even when no control is hosted or the control does not handle
            // input.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // Comparing with true turns a missing or non-performing control into false.
            return (_control as IInputEventPerformer)?.CanPerformOnKeyDown(e) == true;
        }

        #endregion

        #region ISearchable Implementation

        public void Search(string criteria)
        {
            (_control as ISearchable)?.Search(criteria);
        }

        #endregion
        /// <summary>
        /// Requires the bound view model to be a SelectorBaseViewDialogViewModel; the cast throws
        /// otherwise.
        /// </summary>
        private void _control_DoubleClick(object sender, EventArgs e)
        {
            ((SelectorBaseViewDialogViewModel)ViewModel).OkCommand.Execute(null);
        }

        private void TreeSelectorView_ViewModelBinding(object sender, EventArgs e)
        {
            SelectorBaseViewDialogViewModel viewModel = (SelectorBaseViewDialogViewModel)this.ViewModel;
            ControlBindings.AddCommandBinding<CscSimpleButton, SelectorBaseViewDialogViewModel, ICommand>(
                this._footer.OkButton,
                viewModel,
                x => x.OkCommand,
                BindingOptions.SetInvisibleWhenDisabled,
                BindingOptions.SetInvisibleWhenHidden);

            ControlBindings.AddCommandBinding<CscSimpleButton, SelectorBaseViewDialogViewModel, ICommand>(
                this._footer.CancelButton,
                viewModel,
                x => x.CancelCommand,
                BindingOptions.SetInvisibleWhenDisabled,
                BindingOptions.SetInvisibleWhenHidden);
        }
    }
}

/*
 * Dialog view that shows item descriptions in a tree above an OK/Cancel footer. When the view
 * model is bound, the tree gets the view model's Items and the footer buttons are bound to its OK
 * and Cancel commands. Double-clicking the tree runs OK directly. Key handling and search are
 * passed on to the tree view, and the table header caption is exposed for the designer.
 */
using System;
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
    public partial class TreeSelectorView : CscXtraView, IDialogView, ISearchable
    {
        public TreeSelectorView()
        {
            this.InitializeComponent();
            // Double-click is wired in the constructor, but its handler casts ViewModel, so it
            // only works once a TreeSelectorViewDialogViewModel is bound.
            this._treeView.Tree.DoubleClick += this.Tree_DoubleClick;
            this.ViewModelBinding += this.TreeSelectorView_ViewModelBinding;
            this.ViewModelType = typeof(TreeSelectorViewDialogViewModel);
        }

        [UsedImplicitly]
        [Category("Appearance"), DefaultValue("")]
        public string TableCaption
        {
            get
            {
                return _treeView.TableHeader.Text;
            }
            set
            {
                _treeView.TableHeader.Text = value;
            }
        }

        private void TreeSelectorView_ViewModelBinding(object sender, EventArgs e)
        {
            TreeSelectorViewDialogViewModel viewModel = (TreeSelectorViewDialogViewModel)this.ViewModel;

            // The tree shows the same ItemDescriptionTreeGridViewModel whose Current drives the OK
            // command.
            _treeView.ViewModel = viewModel.Items;

            this.ControlBindings.AddCommandBinding<CscSimpleButton, TreeSelectorViewDialogViewModel, ICommand>(
                this._footer.OkButton,
                viewModel,
                x => x.OkCommand,
                BindingOptions.SetInvisibleWhenDisabled,
                BindingOptions.SetInvisibleWhenHidden);

            this.ControlBindings.AddCommandBinding<CscSimpleButton, TreeSelectorViewDialogViewModel, ICommand>(
                this._footer.CancelButton,
                viewModel,
                x => x.CancelCommand,
                BindingOptions.SetInvisibleWhenDisabled,
                BindingOptions.SetInvisibleWhenHidden);
        }
        private void Tree_DoubleClick(object sender, EventArgs e)
        {
            ((TreeSelectorViewDialogViewModel)this.ViewModel).OkCommand.Execute(null);
        }

        /// <summary>
        /// Assignments through IView are ignored; the view model arrives through the
        /// ViewModelBinding path above.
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
            _treeView.PerformOnKeyDown(e);
            // The key is marked handled whatever the tree did with it.
            e.Handled = true;
        }

        /// <summary>
        /// Unlike PerformOnKeyDown, this passes the tree's answer through unchanged.
        /// </summary>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _treeView.CanPerformOnKeyDown(e);
        }

        #endregion

        #region ISearchable Implementation

        public void Search(string criteria)
        {
            _treeView.Search(criteria);
        }
        #endregion

    }
}

using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Csc.D2D.LayoutTemplate;
using Csc.Views;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    /// <summary>
    /// Detail view for <see cref="LayoutTemplateDetailViewModel"/>.
    /// </summary>
    public partial class LayoutTemplateDetailView : DetailView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoutTemplateDetailView"/> class.
        /// </summary>
        public LayoutTemplateDetailView()
        {
            this.InitializeComponent();
            this._rowsLookupEdit.Properties.FormatForLookupEntry();
            this._columnsLookupEdit.Properties.FormatForLookupEntry();
            // Binding waits until a view model is attached, since the handler reads ViewModel.
            this.ViewModelBinding += this.OnViewModelBinding;
        }

        /// <summary>
        /// Gets the LayoutTemplateController.
        /// </summary>
        public LayoutTemplateController LayoutTemplateController => (LayoutTemplateController)this._layoutTemplate.WfHost.Controller;

        /// <summary>
        /// Invoked when control binding is need to be done
        /// </summary>
        /// <param name="sender"> Sender. </param>
        /// <param name="e">  Event arguments. </param>
        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // Throws InvalidCastException if any other view model type is attached, so this view
            // works only with LayoutTemplateDetailViewModel.
            LayoutTemplateDetailViewModel vm = (LayoutTemplateDetailViewModel)this.ViewModel;
            new RepositoryItemLookUpEditManager(this._rowsLookupEdit.Properties).BindLookupEditSource(vm.RowLookup);
            // Runs after the source is bound so the count applies to the bound list. The 10 must
            // match the handlers below.
            LookupHelpers.UpdateRowCount(this._rowsLookupEdit.Properties, 10);
            new RepositoryItemLookUpEditManager(this._columnsLookupEdit.Properties).BindLookupEditSource(vm.ColumnLookup);
            LookupHelpers.UpdateRowCount(this._columnsLookupEdit.Properties, 10);
            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, vm, x => x.Title);
            // One-way because the view model derives the maximum; the label only shows it.
            this.ControlBindings.AddOneWayBinding(this._maxViewPorts, x => x.Text, vm, x => x.MaximumViewPortCount);
            // The lookup sources are bound above, so the row and column values pushed here can be
            // matched to list entries.
            this.ControlBindings.AddBinding(this._rowsLookupEdit, x => x.EditValue, vm, x => x.RowCount);
            this.ControlBindings.AddBinding(this._columnsLookupEdit, x => x.EditValue, vm, x => x.ColumnCount);
            this.ControlBindings.AddCommandBinding(this._mergeButton, vm.MergeCommand);
            this.ControlBindings.AddCommandBinding(this._unmergeButton, vm.UnmergeCommand);
            this.ControlBindings.AddOneWayBinding(this._infoLabel, x => x.Text, vm, x => x.SelectionText);

            // Lists can change after binding, so the dropdown row counts are refreshed on each
            // change.
            vm.RowLookup.ListChanged += RowLookup_ListChanged;
            vm.ColumnLookup.ListChanged += ColumnLookup_ListChanged;

            //// Add DX error handler and clean up
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        /// <summary>
        /// Event listener
        /// </summary>
        /// <param name="sender"> Sender. </param>
        /// <param name="e">  Event args. </param>
        private void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Same limit of 10 as in OnViewModelBinding.
            LookupHelpers.UpdateRowCount(this._columnsLookupEdit.Properties, 10);
        }

        /// <summary>
        /// Event listener
        /// </summary>
        /// <param name="sender"> Sender. </param>
        /// <param name="e">  Event args. </param>
        private void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(this._rowsLookupEdit.Properties, 10);
        }
    }
}

/*
 * Shows one item list in two grids: the assigned grid keeps rows the view model marks selected,
 * and the available grid keeps rows that are unselected and available. Both grids bind the same
 * GridItems list, so moving an item is a flag change followed by refiltering, not a copy between
 * lists. Each grid's row selection is turned into list indexes and passed to the view model, which
 * enables the add and remove commands bound to the buttons. Double-clicks, search text and key
 * presses are forwarded to the buttons or grids.
 */
using System.Linq;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public partial class ItemListEditorView : CscXtraView, ISearchable, IInputEventPerformer
    {
        #region Constructors and Destructors

        public ItemListEditorView()
        {
            this.InitializeComponent();

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Casts the bound ViewModel on each read, so a bound object that does not implement
        /// IItemListEditorViewModel throws here.
        /// </summary>
        public IItemListEditorViewModel ResourceSelectorViewModel
        {
            get
            {
                return (IItemListEditorViewModel)this.ViewModel;
            }
        }

        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public string LeftHeadingText
        {
            get
            {
                return _leftHeading.Caption;
            }
            set
            {
                _leftHeading.Caption = value;
            }
        }

        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public string RightHeadingText
        {
            get
            {
                return _rightHeading.Caption;
            }
            set
            {
                _rightHeading.Caption = value;
            }
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Only the grid that holds focus receives the key; with focus elsewhere the key is
        /// ignored.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            if (this.ActiveControl == this._assignedResourcesGrid)
            {
                this._assignedResourcesGrid.PerformOnKeyDown(e);
            }
            else if (this.ActiveControl == _availableResourcesGrid)
            {
                _availableResourcesGrid.PerformOnKeyDown(e);
            }
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return (this.ActiveControl == this._assignedResourcesGrid && this._assignedResourcesGrid.CanPerformOnKeyDown(e)) ||
                   (this.ActiveControl == _availableResourcesGrid && _availableResourcesGrid.CanPerformOnKeyDown(e));
        }

        /// <summary>
        /// The same criteria go to both grids, so a search narrows assigned and available items
        /// together.
        /// </summary>
        public void Search(string criteria)
        {
            _assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
            _availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both grids get the same GridItems list below; what each one shows is decided only by its
        /// CustomRowFilter handler.
        /// </summary>
        protected override void BindViewModel()
        {
            _assignedResourcesGrid.ItemDoubleClick += this.LeftItemDoubleClick;
            _availableResourcesGrid.ItemDoubleClick += this.RightItemDoubleClick;
            _assignedResourcesGrid.GridView.SelectionChanged += this.LeftGridViewSelectionChanged;
            _availableResourcesGrid.GridView.SelectionChanged += this.RightGridViewSelectionChanged;
            _assignedResourcesGrid.GridView.CustomRowFilter += this.LeftGridView_CustomRowFilter;
            _availableResourcesGrid.GridView.CustomRowFilter += this.RightGridView_CustomRowFilter;

            _assignedResourcesGrid.GridControl.DataSource = ResourceSelectorViewModel.GridItems;
            _assignedResourcesGrid.GridViewHandler.DataSource = this.ResourceSelectorViewModel;

            _availableResourcesGrid.GridControl.DataSource = ResourceSelectorViewModel.GridItems;
            _availableResourcesGrid.GridViewHandler.DataSource = ResourceSelectorViewModel;

            // The double-click handlers rely on these bindings, since they only call PerformClick
            // on the buttons.
            ControlBindings.AddCommandBinding(this._addButon, ResourceSelectorViewModel.AddCommand);
            ControlBindings.AddCommandBinding(this._removeButton, ResourceSelectorViewModel.RemoveCommand);

            _availableResourcesGrid.GridView.AutoSelectFocusedRow = true;
        }

        /// <summary>
        /// Mirrors BindViewModel step for step; a handler added there must also be removed here, or
        /// the grids keep calling into a view model that is no longer bound.
        /// </summary>
        protected override void UnbindViewModel()
        {
            _assignedResourcesGrid.ItemDoubleClick -= this.LeftItemDoubleClick;
            _availableResourcesGrid.ItemDoubleClick -= this.RightItemDoubleClick;
            _assignedResourcesGrid.GridView.SelectionChanged -= this.LeftGridViewSelectionChanged;
            _availableResourcesGrid.GridView.SelectionChanged -= this.RightGridViewSelectionChanged;
            _assignedResourcesGrid.GridView.CustomRowFilter -= this.LeftGridView_CustomRowFilter;
            _availableResourcesGrid.GridView.CustomRowFilter -= this.RightGridView_CustomRowFilter;

            _assignedResourcesGrid.GridControl.DataSource = null;
            _assignedResourcesGrid.GridViewHandler.DataSource = null;

            _availableResourcesGrid.GridControl.DataSource = null;
            _availableResourcesGrid.GridViewHandler.DataSource = null;

            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Rows the grid has already hidden are left alone; otherwise a row shows only if its item
        /// is selected. Handled is set only for hidden rows, so visible rows still go through the
        /// grid's own filtering, such as search.
        /// </summary>
        private void LeftGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (!e.Visible)
            {
                return;
            }

            e.Visible = this.ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow);
            e.Handled = !e.Visible;
        }

        private void LeftGridViewSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selected row handles are positions in the filtered view, so each is mapped to its
            // index in GridItems; with items 0 and 2 selected, the second visible row maps to
            // index 2. The sender must be a CscGridView for the cast to succeed.
            var gridView = (Controls.Grids.CustomGrid.CscGridView)sender;
            var selectedRows = gridView.GetSelectedRows().Select(gridView.GetDataSourceRowIndex);
            this.ResourceSelectorViewModel.SelectLeft(selectedRows.ToArray());
        }

        private void LeftItemDoubleClick(object sender, ItemListEditorGridControl.ItemDoubleClickEventArgs e)
        {
            this._removeButton.PerformClick();
        }

        /// <summary>
        /// A row shows only if it is unselected and available, so an unavailable item still appears
        /// in the assigned grid once it is selected.
        /// </summary>
        private void RightGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (!e.Visible)
            {
                return;
            }

            e.Visible = !this.ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow) && ResourceSelectorViewModel.GetIsAvailable(e.ListSourceRow);
            e.Handled = !e.Visible;
        }

        private void RightGridViewSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The mapped indexes become the items that the add command will assign.
            var gridView = (GridView)sender;
            var selectedRows = gridView.GetSelectedRows().Select(gridView.GetDataSourceRowIndex);
            this.ResourceSelectorViewModel.SelectRight(selectedRows.ToArray());
        }

        private void RightItemDoubleClick(object sender, ItemListEditorGridControl.ItemDoubleClickEventArgs e)
        {
            this._addButon.PerformClick();
        }

        #endregion
    }
}

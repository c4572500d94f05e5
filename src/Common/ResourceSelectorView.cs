/*
 * A two-list picker in which one shared BindingList of ResourceTableItem, kept in step with the
 * view model's Resources, feeds both grids, and each grid's CustomRowFilter decides which of those
 * rows it shows. The left grid (assigned) shows rows the view model reports as selected. The right
 * grid (available) shows unselected rows that are available. Selection changes in either grid are
 * converted to data source indices and handed to SelectLeft or SelectRight, and double-clicks go
 * through the add and remove buttons. UnbindViewModel must undo everything BindViewModel attaches.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.Common
{
	using Helpers = Csc.Infrastructure.Bindings.Helpers;

	public partial class ResourceSelectorView : Controls.Controls.CscXtraView, ISearchable, IInputEventPerformer
	{
		public ResourceSelectorView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Explicit cast on every access, so a non-null view model of another type throws here
		/// rather than at binding time.
		/// </summary>
		public IResourceSelectorViewModel ResourceSelectorViewModel => (IResourceSelectorViewModel)ViewModel;

		[UsedImplicitly]
		public string LeftHeadingText 
		{
			get => _leftHeading.Caption;
			set => _leftHeading.Caption = value;
		}

		[UsedImplicitly]
		public string RightHeadingText
		{
			get => _rightHeading.Caption;
			set => _rightHeading.Caption = value;
		}

		/// <summary>
		/// Only the grid that currently has focus receives the key; if focus is elsewhere the key
		/// is ignored, matching CanPerformOnKeyDown.
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			if (ActiveControl == _assignedResourcesGrid)
			{
				_assignedResourcesGrid.PerformOnKeyDown(e);
			}
			else if (ActiveControl == _availableResourcesGrid)
			{
				_availableResourcesGrid.PerformOnKeyDown(e);
			}
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			return ActiveControl == _assignedResourcesGrid && _assignedResourcesGrid.CanPerformOnKeyDown(e) ||
			       ActiveControl == _availableResourcesGrid && _availableResourcesGrid.CanPerformOnKeyDown(e);
		}

		/// <summary>
		/// The same criteria go to both grids so the two lists filter consistently.
		/// </summary>
		public void Search(string criteria)
		{
			_assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
			_availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
		}

		protected override void BindViewModel()
		{
			_assignedResourcesGrid.ItemDoubleClick    += LeftItemDoubleClick;
			_availableResourcesGrid.ItemDoubleClick   += RightItemDoubleClick;
			_assignedResourcesGrid.GridView.SelectionChanged  += LeftGridViewSelectionChanged;
			_availableResourcesGrid.GridView.SelectionChanged += RightGridViewSelectionChanged;
			_assignedResourcesGrid.GridView.CustomRowFilter  += LeftGridView_CustomRowFilter;
			_availableResourcesGrid.GridView.CustomRowFilter += RightGridView_CustomRowFilter;

			// Items never move between collections: both grids share this one list, and which grid
			// shows an item depends only on the row filters below.
			BindingList<ResourceTableItem> resourcesBinding = new BindingList<ResourceTableItem>();
			Helpers.CreateSynchronizationManager(ResourceSelectorViewModel.Resources, resourcesBinding, (IResource item) => new ResourceTableItem(item)).Start();

			// Both grids also get the view model as their handler's data source.
			_assignedResourcesGrid.GridControl.DataSource = resourcesBinding;
			_assignedResourcesGrid.GridViewHandler.DataSource = ResourceSelectorViewModel;

			_availableResourcesGrid.GridControl.DataSource = resourcesBinding;
			_availableResourcesGrid.GridViewHandler.DataSource = ResourceSelectorViewModel;

			// Double-clicks reach these same commands through PerformClick on the buttons.
			ControlBindings.AddCommandBinding(_addButon,      ResourceSelectorViewModel.AddCommand,    BindingOptions.EnableWhenTrue);
			ControlBindings.AddCommandBinding(_removeButton,  ResourceSelectorViewModel.RemoveCommand, BindingOptions.EnableWhenTrue);
		}

		protected override void UnbindViewModel()
		{
			_assignedResourcesGrid.ItemDoubleClick -= LeftItemDoubleClick;
			_availableResourcesGrid.ItemDoubleClick -= RightItemDoubleClick;
			_assignedResourcesGrid.GridView.SelectionChanged  -= LeftGridViewSelectionChanged;
			_availableResourcesGrid.GridView.SelectionChanged -= RightGridViewSelectionChanged;
			_assignedResourcesGrid.GridView.CustomRowFilter  -= LeftGridView_CustomRowFilter;
			_availableResourcesGrid.GridView.CustomRowFilter -= RightGridView_CustomRowFilter;

			// Clearing the data sources detaches both grids from the shared list.
			_assignedResourcesGrid.GridControl.DataSource = null;
			_assignedResourcesGrid.GridViewHandler.DataSource = null;

			_availableResourcesGrid.GridControl.DataSource = null;
			_availableResourcesGrid.GridViewHandler.DataSource = null;

			ControlBindings.Clear();
		}

		/// <summary>
		/// A row already hidden by the grid's own filtering (such as the search string) is left
		/// hidden. When a row stays visible, Handled stays false, so the grid's default result
		/// stands. For example, a selected row 3 stays visible and unhandled, while an unselected
		/// row 4 is hidden and handled.
		/// </summary>
		private void LeftGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			if (e.Visible == false)
			{
				return;
			}

			e.Visible = ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow);
			e.Handled = !e.Visible;
		}

		private void LeftGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			GridView gridView = (GridView) sender;
			// GetSelectedRows returns row handles, which shift with sorting and filtering;
			// GetDataSourceRowIndex maps them to indices in the shared list, the same indices that
			// GetIsSelected receives as ListSourceRow.
			ResourceSelectorViewModel.SelectLeft(gridView.GetSelectedRows().Select(gridView.GetDataSourceRowIndex).ToArray());
		}

		private void LeftItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e) 
			=> _removeButton.PerformClick();

		/// <summary>
		/// This filter is the complement of the left filter, plus the availability check. A row
		/// therefore appears in at most one grid, and a row that is unselected and unavailable
		/// appears in neither.
		/// </summary>
		private void RightGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
		{
			if (e.Visible == false)
			{
				return;
			}

			e.Visible = !ResourceSelectorViewModel.GetIsSelected(e.ListSourceRow) && ResourceSelectorViewModel.GetIsAvailable(e.ListSourceRow);
			e.Handled = !e.Visible;
		}

		private void RightGridViewSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			GridView gridView = (GridView) sender;
			ResourceSelectorViewModel.SelectRight(gridView.GetSelectedRows().Select(gridView.GetDataSourceRowIndex).ToArray());
		}

		/// <summary>
		/// A double-click in the available grid adds the row, just as a double-click in the
		/// assigned grid removes it.
		/// </summary>
		private void RightItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
			=> _addButon.PerformClick();
		
		#region Non-Public Fields

		private Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// The assigned grid sits in the left column and the available grid in the right, under the
		/// left and right headings.
		/// </summary>
		private ResourceGridControl        _assignedResourcesGrid;
		private ResourceGridControl        _availableResourcesGrid;
		private Controls.Layouts.CscFlowLayoutPanel       _rightCommandFlowLayout;
		private CscSimpleButton            _addButon;
		private Controls.Layouts.CscFlowLayoutPanel       _leftCommandFlowLayout;
		private CscSimpleButton            _removeButton;
		protected Controls.UserControls.CscHeading2 _leftHeading;
		protected Controls.UserControls.CscHeading2 _rightHeading;
		
		#endregion

		#region Protected Methods

		/// <summary>
		/// Disposes the designer's component container before the base cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion
	}
}

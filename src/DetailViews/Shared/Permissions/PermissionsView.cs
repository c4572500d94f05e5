/*
 * Splits the view model's resources between two grids that share one synchronized list of
 * ResourceTableItem rows. A row filter shows a resource in the assigned grid when the view model
 * reports it selected or inherited, and in the available grid otherwise; the middle tree list
 * shows the view model's PermissionGridItems. Handlers are attached when a view model is bound and
 * detached when it is unbound. Focusing a row or entering a grid pushes that row's resource into
 * SelectedResource, and state or resource events push it back by refocusing whichever grid now
 * holds it.
 */
using System.ComponentModel;
using System.Linq;
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using CentralServer;


namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
  [UsedImplicitly]
  public partial class PermissionsView : CscXtraView, ISearchable
  {
    /// <summary>
    /// Set when a grid is entered or by SyncGrids. FocusedRowChanged from the other grid is
    /// ignored, and only this grid keeps its selection highlight while unfocused.
    /// </summary>
    private GridControl _activeGridControl;

    public PermissionsView()
    {
      InitializeComponent();

      // Each resource grid allows a single selected row, so the focused row is the one that
      // becomes SelectedResource.
      _assignedResourcesGrid.GridView.SingleSelect();
      _availableResourcesGrid.GridView.SingleSelect();

      // selected row highlight while not focused on control 
      _assignedResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;
      _availableResourcesGrid.GridView.OptionsSelection.EnableAppearanceHideSelection = true;

      // PermissionsViewModel casts ViewModel to this type, so a bound view model must implement
      // it.
      ViewModelType = typeof(IPermissionsViewModel);
      _verbsGrid.ClearButton.Click += ClearButton_Click;
      ViewModelBinding += PermissionsView_ViewModelBinding;
      ViewModelUnbinding += PermissionsView_ViewModelUnbinding;

      // Edits in the verbs grid are bracketed by SuspendUpdates and ResumeUpdates(true) when the
      // view model implements ISupportUpdate; any other view model is left alone.
      _verbsGrid.UpdateStarted += _verbsGrid_UpdateStarted;
      _verbsGrid.UpdateCompleted += _verbsGrid_UpdateEnded;
      _table.LineColor = UiGlobals.LineColor;
    }

    [UsedImplicitly]
    public string LeftHeadingText
    {
      get => _leftHeading.Caption;

      set => _leftHeading.Caption = value;
    }

    public IPermissionsViewModel PermissionsViewModel => (IPermissionsViewModel)ViewModel;

    [UsedImplicitly]
    public string RightHeadingText
    {
      get => _rightHeading.Caption;

      set => _rightHeading.Caption = value;
    }

    public void Search(string criteria)
    {
      _assignedResourcesGrid.GridViewBinder.SetSearchString(criteria);
      _availableResourcesGrid.GridViewBinder.SetSearchString(criteria);
    }

    /// <summary>
    /// Picks the row to refocus: the handle just before the next visible row, or, when
    /// GetNextVisibleRow returns int.MinValue because there is none, the previous visible row. For
    /// example, focused handle 3 with next visible row 4 gives 3.
    /// </summary>
    private void _assignedResourcesGrid_ItemDoubleClick(object sender, ResourceGridControl.ItemDoubleClickEventArgs e)
    {
      var index = _assignedResourcesGrid.GridView.GetNextVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);
      if (index == int.MinValue)
      {
        index = _assignedResourcesGrid.GridView.GetPrevVisibleRow(_assignedResourcesGrid.GridView.FocusedRowHandle);
      }
      else
      {
        --index;
      }

      // Deselects every permission grid item inside a SuspendListChangedEvents scope, which ends
      // before focus is moved.
      using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(PermissionsViewModel.PermissionGridItems, true))
      {
        foreach (var item in PermissionsViewModel.PermissionGridItems)
        {
          item.IsSelected = false;
        }
      }

      _assignedResourcesGrid.GridView.FocusedRowHandle = index;
      _activeGridControl.Focus();
    }

    /// <summary>
    /// We've finished editing.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _verbsGrid_UpdateEnded(object sender, EventArgs e)
    {
      if (ViewModel is ISupportUpdate vm)
      {
        vm.ResumeUpdates(true);
      }
    }

    private void _verbsGrid_UpdateStarted(object sender, EventArgs e)
    {
      if (ViewModel is ISupportUpdate vm)
        vm.SuspendUpdates();
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
      using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(PermissionsViewModel.PermissionGridItems, true))
      {
        foreach (var item in PermissionsViewModel.PermissionGridItems)
        {
          item.IsSelected = false;
        }
      }
    }

    /// <summary>
    /// Entering a grid makes it the active one and gives it the selection highlight. When its
    /// focused row holds a resource, that resource becomes SelectedResource; otherwise
    /// SelectedResource is left unchanged.
    /// </summary>
    private void GridControl_Enter(object sender, EventArgs e)
    {
      var gc = (GridControl)sender;
      var gridView = ReferenceEquals(gc, _availableResourcesGrid.GridControl) ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
      _activeGridControl = gc;
      UpdateGridAppearance();
      var rowHandle = gridView.FocusedRowHandle;
      var resource = ((ResourceTableItem)gridView.GetRow(rowHandle))?.Resource;
      if (resource != null)
        PermissionsViewModel.SelectedResource = resource;
    }

    /// <summary>
    /// Rows already hidden stay hidden. e.ListSourceRow indexes the shared row list but is used
    /// directly as an index into Resources, so the two lists must stay in the same order. Handled
    /// is set only when hiding, so a row this filter keeps can still be hidden by the grid's own
    /// filtering, such as the search string.
    /// </summary>
    private void GridView_CustomRowFilter(object sender, RowFilterEventArgs e)
    {
      if (!e.Visible)
        return;

      var r = PermissionsViewModel.Resources[e.ListSourceRow];
      var selected = PermissionsViewModel.GetIsSelected(r) || PermissionsViewModel.GetIsInherited(r);
      // ReSharper disable once PossibleUnintendedReferenceComparison
      e.Visible = sender == _availableResourcesGrid.GridView ? !selected : selected;
      e.Handled = !e.Visible;
    }

    /// <summary>
    /// Focus changes in the inactive grid are ignored, so they cannot overwrite SelectedResource. A
    /// focused row without a resource sets SelectedResource to null.
    /// </summary>
    private void GridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      var gridView = (GridView)sender;
      if (!ReferenceEquals(_activeGridControl, gridView.GridControl))
        return;
      var rowHandle = gridView.FocusedRowHandle;
      var resource = ((ResourceTableItem)gridView.GetRow(rowHandle))?.Resource;
      PermissionsViewModel.SelectedResource = resource;
    }

    /// <summary>
    /// Wired only to the assigned grid. Resources shown there only by inheritance get the disabled
    /// text colour, and HighPriority lets that colour take precedence over the grid's other row
    /// appearances.
    /// </summary>
    private void GridView_RowStyle(object sender, RowStyleEventArgs e)
    {
      var resource = (((GridView)sender).GetRow(e.RowHandle) as ResourceTableItem)?.Resource;

      if (resource == null)
        return;

      if (!PermissionsViewModel.GetIsSelected(resource) && PermissionsViewModel.GetIsInherited(resource))
      {
        e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
        e.HighPriority = true;
      }
    }

    /// <summary>
    /// Both grids bind to one BindingList, which a synchronization manager fills with a
    /// ResourceTableItem per resource. Each grid therefore holds every resource and relies on the
    /// row filter to split them. The initial selection is the first selected or inherited resource,
    /// otherwise the first resource, or null when Resources is empty.
    /// </summary>
    private void PermissionsView_ViewModelBinding(object sender, EventArgs e)
    {
      _assignedResourcesGrid.ItemDoubleClick += _assignedResourcesGrid_ItemDoubleClick;
      _availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
      _assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
      _availableResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;
      _assignedResourcesGrid.GridView.CustomRowFilter += GridView_CustomRowFilter;
      _availableResourcesGrid.GridControl.Enter += GridControl_Enter;
      _assignedResourcesGrid.GridControl.Enter += GridControl_Enter;
      _assignedResourcesGrid.GridView.RowStyle += GridView_RowStyle;
      PermissionsViewModel.StateChanged += ViewModel_StateChanged;
      PermissionsViewModel.ResourcesUpdated += PermissionsViewModel_ResourcesUpdated;

      var grids = new BindingList<ResourceTableItem>();
      Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(PermissionsViewModel.Resources, grids,
          (item) => new ResourceTableItem(item), null).Start();

      _assignedResourcesGrid.GridControl.DataSource = grids;
      _assignedResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;

      _availableResourcesGrid.GridControl.DataSource = grids;
      _availableResourcesGrid.GridViewHandler.DataSource = PermissionsViewModel;
      _verbsGrid.IsInheritedColumnVisible = PermissionsViewModel.SupportsPermissionInheritance;
      _verbsGrid.DataSource = PermissionsViewModel.PermissionGridItems;

      var init = PermissionsViewModel.Resources.FirstOrDefault(x => PermissionsViewModel.GetIsSelected(x) || PermissionsViewModel.GetIsInherited(x)) ??
                 PermissionsViewModel.Resources.FirstOrDefault();
      PermissionsViewModel.SelectedResource = init;
    }

    /// <summary>
    /// Detaches each handler attached during binding and clears all three data sources, so the old
    /// view model stops receiving events from this view.
    /// </summary>
    private void PermissionsView_ViewModelUnbinding(object sender, EventArgs e)
    {
      _assignedResourcesGrid.ItemDoubleClick -= _assignedResourcesGrid_ItemDoubleClick;
      _availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
      _assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
      _availableResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;
      _assignedResourcesGrid.GridView.CustomRowFilter -= GridView_CustomRowFilter;
      _availableResourcesGrid.GridControl.Enter -= GridControl_Enter;
      _assignedResourcesGrid.GridControl.Enter -= GridControl_Enter;
      _assignedResourcesGrid.GridView.RowStyle -= GridView_RowStyle;
      PermissionsViewModel.StateChanged -= ViewModel_StateChanged;
      PermissionsViewModel.ResourcesUpdated -= PermissionsViewModel_ResourcesUpdated;

      _assignedResourcesGrid.GridControl.DataSource = null;
      _assignedResourcesGrid.GridViewHandler.DataSource = null;

      _availableResourcesGrid.GridControl.DataSource = null;
      _availableResourcesGrid.GridViewHandler.DataSource = null;

      _verbsGrid.DataSource = null;
    }

    /// <summary>
    /// Refreshes both grids with FocusedRowChanged detached, so focus moves during the refresh
    /// cannot reach SelectedResource. SyncGrids then refocuses the selected resource.
    /// </summary>
    private void PermissionsViewModel_ResourcesUpdated(object sender, EventArgs e)
    {
      // Disable handlers for performance (we don't need them call when refreshing grids)
      _availableResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;
      _assignedResourcesGrid.GridView.FocusedRowChanged -= GridView_FocusedRowChanged;

      _assignedResourcesGrid.GridControl.RefreshDataSource();
      _availableResourcesGrid.GridControl.RefreshDataSource();

      // Enable handlers
      _availableResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;
      _assignedResourcesGrid.GridView.FocusedRowChanged += GridView_FocusedRowChanged;

      SyncGrids();
    }

    /// <summary>
    /// Focuses SelectedResource in the grid the row filter places it in and makes that grid active.
    /// The resource's index in Resources becomes the row handle; for example, index 5 maps to that
    /// grid's handle for data row 5.
    /// </summary>
    private void SyncGrids()
    {
      var resource = PermissionsViewModel.SelectedResource;
      if (resource == null)
        return;

      bool selected = PermissionsViewModel.GetIsSelected(resource) || PermissionsViewModel.GetIsInherited(resource);
      var gridView = selected ? _assignedResourcesGrid.GridView : _availableResourcesGrid.GridView;
      var pos = PermissionsViewModel.Resources.IndexOf(resource);
      var rowHandle = gridView.GetRowHandle(pos);
      _activeGridControl = gridView.GridControl;
      gridView.FocusedRowHandle = rowHandle;
      UpdateGridAppearance();
    }

    /// <summary>
    /// Callers set _activeGridControl first. The active grid shows its selection even when
    /// unfocused, and the other grid hides its selection.
    /// </summary>
    private void UpdateGridAppearance()
    {
      var activeGridView = ReferenceEquals(_activeGridControl, _availableResourcesGrid.GridControl)
        ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
      var inactiveGridView = ReferenceEquals(_activeGridControl, _assignedResourcesGrid.GridControl)
        ? _availableResourcesGrid.GridView : _assignedResourcesGrid.GridView;
      activeGridView.OptionsSelection.EnableAppearanceHideSelection = false;
      inactiveGridView.OptionsSelection.EnableAppearanceHideSelection = true;
    }

    /// <summary>
    /// Any view-model state change can move the selected resource into the other grid, so it is
    /// refocused.
    /// </summary>
    private void ViewModel_StateChanged(object sender, EventArgs e)
    {
      SyncGrids();
    }
  }
}

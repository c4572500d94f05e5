/*
 * Shows the items of a GridSelectorViewModelBase in a grid so the user can pick one or several of
 * them, with optional folder filtering and create, edit and delete actions. The constructor builds
 * the columns through GridViewBinder and hooks the grid events. The image, type, id and folder
 * cells are filled on demand by _gridView_CustomUnboundColumnData. OnViewModelBinding binds
 * commands to the buttons, adds a create drop-down button when create actions exist, assigns the
 * items as the grid's data source and restores the selection. Each per-binding resource is
 * registered with ControlBindings, so the Clear call in OnViewModelUnbinding removes the button,
 * drops the popup menu and unsubscribes the folder event. Folder filtering keeps the selected
 * folder ids in _folderIds; _gridView_CustomRowFilter hides rows outside them while the toggle is
 * checked, and a toggle or selection change refreshes the data source so the filter runs again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common.Folders;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Shell.Properties;
using Action = System.Action;

namespace Garvanex.Shell.Views.Common
{
	/// <summary>
	///   View to select a CSObject from a table.
	/// </summary>
	public partial class CsObjectSelectorView : CscXtraView, IDialogView, ISearchable, IInputEventPerformer
	{
        /// <summary>
        /// The column for the folder.
        /// </summary>
        protected readonly GridColumnBinder FolderColumn;

        /// <summary>
        /// The object holds all columns and the grid view.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;

        /// <summary>
        /// The object which initializes the grid view.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;

        /// <summary>
        /// The column for the id.
        /// </summary>
        protected readonly GridColumnBinder IdColumn;

        /// <summary>
        /// The column for the image property of the CSObject.
        /// </summary>
        protected readonly GridColumnBinder ImageColumn;

        /// <summary>
        /// The column for the type.
        /// </summary>
        protected readonly GridColumnBinder TypeColumn;

        /// <summary>
        /// Menu of the create actions other than the default one. It stays null when there is no
        /// such action and is reset to null on unbinding; createDropDownButton_ShowDropDownControl
        /// does nothing while it is null.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;
        /// <summary>
        /// Folder ids selected in the folder table. Null means no folder restriction, so every row
        /// passes the folder filter.
        /// </summary>
        private HashSet<int> _folderIds;

        /// <summary>
        ///   Initializes a new instance of this class.
        /// </summary>
        public CsObjectSelectorView()
        {
            // Must run first, because every following line uses controls created by the designer
            // code.
            this.InitializeComponent();
            // The handlers below all cast ViewModel to this type.
            ViewModelType = typeof(GridSelectorViewModelBase);

            //hide automatically created columns
            _gridView.DefaultUi();

            // Replaces the designer's fixed "OK" and "Cancel" texts with resource strings.
            _okButton.Text = Properties.Resources.GridSelectorViewBase_OkButtonText;
            _cancelButton.Text = Properties.Resources.GridSelectorViewBase_CancelButtonText;

            // The binder and the handler both wrap the same _gridView instance.
            GridViewBinder = new GridViewBinder(_gridView);
            GridViewHandler = new GridViewHandler(_gridView);
            
            // the ImageColumn is created from code because it has a unbound column type.
            ImageColumn = GridViewBinder.NewColumn(GridColumnType.Image, null, 30, UnboundColumnType.Object)
                                        .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                        .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                        .SetFixedWidth()
                                        .Search(false);

            // create generic type column
            TypeColumn = GridViewBinder.NewTextColumn(Properties.Resources.Column_Type, 200, UnboundColumnType.Object);

            // The column's visibility is taken from the ShowIds setting when the column is built.
            IdColumn = GridViewBinder.NewTextColumn(Properties.Resources.IdColumn_Caption, 75, UnboundColumnType.Object)
                                     .FormatWith(Globals.Formatters.IdFormatter)
                                     .Do(x => x.GridColumn.Visible = Properties.Settings.Default.ShowIds);

            // show folders column if allowed
            FolderColumn = GridViewBinder.NewTextColumn(Properties.Resources.TableColumn_Folder, 200, UnboundColumnType.Object)
                                         .FormatAsHtmlResource()
                                         .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText)
                                         .SetAllowed(Globals.CurrentSession.IsFoldersAllowed);

            GridViewBinder.SetDefaultRowVisibility()
                          .AddColumn(c => c.NewFillerColumn()); // pulls all unused space

            // setup grid
            _gridView.SingleSelect().Readonly().ColumnAutoWidth();

            // event subscription
            _gridView.RowDoubleClicked += GridRowDoubleClicked;
            // The image, type, id and folder columns are unbound, so their cell values come only
            // from this handler.
            _gridView.CustomUnboundColumnData += _gridView_CustomUnboundColumnData;
            _gridView.CustomRowFilter += _gridView_CustomRowFilter;
            // All per-view-model setup happens in OnViewModelBinding and is undone in
            // OnViewModelUnbinding.
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
            _gridView.RowStyle += _gridView_RowStyle;

            // Title is the only column here bound straight to a property, IResource.Title; the
            // other four are the unbound columns built above.
            GridViewBinder
                .AddColumn(ImageColumn)
                .AddColumn(c => c.NewColumn<IResource, string>(GridColumnType.Text, Properties.Resources.TitleColumn_Caption, 200, x => x.Title)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(IdColumn)
                .AddColumn(TypeColumn)
                .AddColumn(FolderColumn);

            _folderFilterToggle.CheckedChanged += _folderFilterToggle_CheckedChanged;

            // The designer sets the toggle to checked, so both split panels show at first; the
            // CheckedChanged handler applies the same mapping on later changes.
            _container.PanelVisibility = _folderFilterToggle.Checked ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
        }

        #region Interface IDialogView

        /// <summary>
        /// The cast throws if the bound view model does not implement IDialogViewModel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel) ViewModel;
        IButtonControl IDialogView.AcceptButton => _okButton;
        IButtonControl IDialogView.CancelButton => _cancelButton;

        #endregion

        /// <summary>
        /// Stores the caption.
        /// </summary>
        [UsedImplicitly]
        [Category("Appearance")]
        [DefaultValue("")]
        public string TableCaption
        {
            // Reads and writes the caption label directly; the designer's initial text is "Items".
            get => _caption.Text;
            set => _caption.Text = value;
        }

        #region Interface IInputEventPerformer

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marks the event handled whether or not the grid used the key, so callers check
            // CanPerformOnKeyDown first.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e) => _grid.CanPerformKeyDown(e);

        #endregion

        /// <summary>
        ///   Sets a new search string for the grid control
        /// </summary>
        /// <param name = "criteria"></param>
        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        /// <summary>
        ///   Filter the rows
        /// </summary>
        private void _gridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // The handler only ever hides rows, so a row already hidden stays hidden.
            if (!e.Visible)
            {
                return;
            }

            // With the toggle unchecked, folder filtering is off.
            if (!_folderFilterToggle.Checked)
            {
                return;
            }

            if (_folderIds == null)
            {
                return;
            }

            // ListSourceRow indexes vm.Items, which OnViewModelBinding assigns as the grid's data
            // source, so the index refers to the same object.
            var obj = ((GridSelectorViewModelBase) ViewModel).Items[e.ListSourceRow];

            // do not remove base record
            if (obj is ICsObjectSurrogate surrogate && surrogate.IsDefault)
            {
                // The default surrogate row always stays visible, whatever folders are selected.
                return;
            }

            // resources are filtered by their folder id
            if (obj is IResource folder && !_folderIds.Contains(folder.FolderId))
            {
                e.Visible = false;
                e.Handled = true;
                return;
            }

            // CscObjects are filtered by the folder id property
            if (obj is ICSObject cso)
            {
                // Objects that are neither IResource nor ICSObject are never hidden by this
                // filter.
                var folderId = FolderHelper.GetFolderId(cso);
                
                if (!_folderIds.Contains(folderId))
                {
                    e.Visible = false;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        ///   Fill the grid with CSObject instances
        /// </summary>
        private void _gridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Only value requests are answered, because the grid is read-only.
            if (!e.IsGetData)
            {
                return;
            }

            // The cast requires every row, surrogates included, to be an ICSObject, because the
            // surrogate branch also reads its image type.
            var csObject = (ICSObject) e.Row;

            // for group all creation we need to show a dummy row maintained in the view model,
            // so we fill in properties from the surrogate object.. folder and id columns stay empty.
            if (e.Row is ICsObjectSurrogate surrogate && surrogate.IsDefault)
            {
                if (e.Column == ImageColumn.GridColumn)
                {
                    // The surrogate row shows its icon only when ShowIcon is set, and
                    // ImageType.None otherwise.
                    e.Value = surrogate.ShowIcon ? csObject.GetImageType() : ImageType.None;
                    return;
                }
                
                if (e.Column == TypeColumn.GridColumn)
                {
                    // The type cell stays blank and the id and folder cells are null, so the dummy
                    // row shows only the icon and title.
                    e.Value = string.Empty;
                    return;
                }

                if (e.Column == IdColumn.GridColumn)
                {
                    e.Value = null;
                    return;
                }

                if (e.Column == FolderColumn.GridColumn)
                {
                    e.Value = null;
                }

                return;
            }

            if (e.Column == ImageColumn.GridColumn)
            {
                e.Value = csObject.GetImageType();
            }
            else if (e.Column == TypeColumn.GridColumn)
            {
                // For resources the type name comes from the resource's Type, not from ObjectType.
                e.Value = e.Row is IResource folder ? folder.Type.GetCsObjectInfo().Name : csObject.ObjectType.GetCsObjectInfo().Name;
            }
            else if (e.Column == IdColumn.GridColumn)
            {
                e.Value = csObject.Id;
            }
            else if (e.Column == FolderColumn.GridColumn)
            {
                // The raw folder id is supplied here; the FormatAsHtmlResource setting on the
                // column turns it into display text.
                e.Value = FolderHelper.GetFolderId(csObject);
            }
        }

        /// <summary> 
        ///   Grays row out which are not enabled IEnableables.
        /// </summary>
        private void _gridView_RowStyle(object sender, RowStyleEventArgs e)
        {
			// Only rows that implement IEnableable and report IsEnabled false are grayed;
			// HighPriority lets this color win over the grid's other row appearances.
			if (_gridView.GetRow(e.RowHandle) is IEnableable obj && !obj.IsEnabled)
			{
				e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
				e.HighPriority = true;
			}
        }

        /// <summary>
        ///   Popup the window
        /// </summary>
        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            // With a single create action no menu exists, so opening the drop-down does nothing.
            if (_dxCreatePopupMenu == null)
            {
                return;
            }

            var lookAndfeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
            var peer = new SkinMenuManager(lookAndfeel);

            var button = (Control) sender;
            // The menu opens at the button's left edge, one pixel below its bottom.
            var pos = new Point(0, button.Height + 1);
            ((IDXDropDownControl) _dxCreatePopupMenu).Show(peer, button, pos);
        }

        private void FolderItemsTable_SelectedItemsChanged(object sender, EventArgs e)
        {
            // A null result sets _folderIds to null and turns the filter off. An empty list gives
            // an empty set, which hides every resource and ICSObject row except the default
            // surrogate.
            var folders = ((FolderItemsTable2)sender).GetSelectedFolders();
            _folderIds = folders == null ? null : new HashSet<int>(folders);
            // Refreshing the data source makes _gridView_CustomRowFilter run again with the new
            // ids.
            _gridView.GridControl.RefreshDataSource();
        }

        /// <summary>
        ///   Handles double clicks on grid rows
        /// </summary>
        private void GridRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ((GridSelectorViewModelBase) ViewModel).OkCommand?.Execute(null);
        }

        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
        {
            // Materializes the actions once, because they are enumerated twice, by Any and by the
            // loop.
            var actionList = actions as IList<UserAction> ?? actions.ToList();

            // With no remaining actions, _dxCreatePopupMenu stays null.
            if (!actionList.Any())
            {
                return;
            }

            _dxCreatePopupMenu = new DXPopupMenu
            {
                MenuViewType = MenuViewType.Menu,
            };

            // The menu is registered with the bindings so that it is released together with them.
            ControlBindings.Register(_dxCreatePopupMenu);

            foreach (var action in actionList)
            {
                var item = new DXMenuItem();
                // Each item runs its action, and its caption follows the action's Text.
                ControlBindings.AddCommandBinding(item, action);
                ControlBindings.AddNotifyPropertyChangedBinding(item, x => x.Caption, action, x => x.Text);

                _dxCreatePopupMenu.Items.Add(item);
            }
        }

        /// <summary>
        ///   Initialize bindings and grid after binding viewModel
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (GridSelectorViewModelBase) ViewModel;

            // The toggle shows only when the session allows folders and the view model applies
            // them. It is unchecked on every binding, so each binding starts with the filter off
            // and the folder panel hidden.
            _folderFilterToggle.Visible = Globals.CurrentSession.IsFoldersAllowed && vm.IsFolderApplicable;
            _folderFilterToggle.Checked = false;

            if (vm.FolderFilterViewModel != null)
            {
                _folderFilterView.ViewModel = vm.FolderFilterViewModel;
                
                // The subscription is removed by the dispose action below when the bindings are
                // cleared, so an earlier view model's folder table no longer reaches this view
                // after unbinding.
                vm.FolderFilterViewModel.FolderItemsTable.SelectedItemsChanged += FolderItemsTable_SelectedItemsChanged;

                ControlBindings.Register(new DisposeAction(() =>
                {
                    vm.FolderFilterViewModel.FolderItemsTable.SelectedItemsChanged -= FolderItemsTable_SelectedItemsChanged;
                }));
            }

            ControlBindings.AddCommandBinding(_delete, vm, x => x.DeleteCommand);
            ControlBindings.AddCommandBinding(_edit, vm, x => x.EditCommand);
            ControlBindings.AddCommandBinding(_okButton, vm, x => x.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, vm, x => x.CancelCommand);

            // optional "create"-button
            var actions = vm.Actions.Where(x => x.ActionType == UserActionType.Create).ToList();
            if (actions.Count > 0)
            {
                // Example: with three create actions and none marked default, the first drives the
                // button, the other two go to the popup menu, and the arrow is shown. With one
                // action the arrow is hidden and no menu is created.
                var defaultAction = actions.FirstOrDefault(x => x.IsDefault) ?? actions.First();

                var button = new CscDropDownButton
                {
                    Image = Images.icon_16_add,
                    Text = defaultAction.Text,
                    DropDownArrowStyle = actions.Count == 1 ? DropDownArrowStyle.Hide : DropDownArrowStyle.Show,
                    CscControlProperties =
                    {
                        ControlStyle = ControlStyleKind.GridSelectorSecondaryActionButton,
                        UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dialogs,
                    },
                    AutoSize = true,
                };
                // The button is created at run time, so styling is applied by these calls instead
                // of by the designer code.
                button.ApplyControlStyle();
                button.ScaleToContainer(this);

                ControlBindings.AddBinding(button, x => x.Text, defaultAction, x => x.Text);
                ControlBindings.AddCommandBinding(button, defaultAction);

                _customControlsPanel.Controls.Add(button);

                // The button and its popup menu belong to this binding only, so they are removed
                // again when the bindings are cleared on unbinding.
                ControlBindings.Register(new DisposeAction(() =>
                {
                    button.ShowDropDownControl -= createDropDownButton_ShowDropDownControl;
                    _customControlsPanel.Controls.Remove(button);
                    button.Dispose();
                    _dxCreatePopupMenu = null;
                }));

                // The popup menu lists every create action except the one already on the button.
                InitializeCreatePopupMenu(actions.Where(x => !Equals(x, defaultAction)));

                button.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            }

            // The folder column uses the same condition as the toggle's visibility.
            FolderColumn.SetAllowed(Globals.CurrentSession.IsFoldersAllowed && vm.IsFolderApplicable);

            _gridView.CapitalizeColumnCaptions();

            // Switches the grid to multi-select when the view model asks for it and the grid is
            // not in that mode yet.
            if (vm.IsMultiSelect && !_gridView.OptionsSelection.MultiSelect)
            {
                _gridView.MultiSelect();
            }

            object temporaryCurrent = vm.Current; // save current for hack below..

            _grid.DataSource = vm.Items;

            // Given after the data source so that the handler works on the new items.
            GridViewHandler.DataSource = vm;

            // assigning the items collection above causes ViewModel.SelectedItem value to be reset,
            // ref below hack there is no easy way to rebind the collection and preserve row selections.
            if (temporaryCurrent != null)
            {
                // Restored only when a current item existed before the reassignment.
                vm.Current = temporaryCurrent;
            }

            // handle multi selection, set current to selected items if selected items are not set yet..
            var selectable = vm as ISelectItems;
            var selItems = selectable?.GetSelectedItems();
            if (selectable != null)
            {
                // When nothing is selected yet, the selection is seeded from Current. If Current
                // is also null, SetSelectedItems receives the null or empty value it got.
                if (selItems == null || selItems.Count == 0)
                {
                    if (vm.Current != null)
                    {
                        selItems = new [] { vm.Current };
                    }
                }

                selectable.SetSelectedItems(selItems);
            }

            // Runs after the selection is settled so that the grid reflects it.
            GridViewHandler.UpdateGridView();

            // BeginInvoke posts the scroll to run after the current message, when the rebound grid
            // has its focused row.
            BeginInvoke(new Action(() => _gridView.MakeRowVisible(_gridView.FocusedRowHandle)));
        }

        private void _folderFilterToggle_CheckedChanged(object sender, EventArgs e)
        {
            // Both shows the folder tree next to the grid; Panel2 shows the grid alone.
            _container.PanelVisibility = _folderFilterToggle.Checked ? SplitPanelVisibility.Both : SplitPanelVisibility.Panel2;
            _gridView.GridControl.RefreshDataSource(); // refresh filter
        }

        /// <summary>
        ///   Remove viewModel bindings
        /// </summary>
        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            _folderFilterView.ViewModel = null;
            // Clear runs the registered dispose actions, which remove the create button, drop the
            // popup menu and unsubscribe the folder event.
            ControlBindings.Clear();
        }
	}
}

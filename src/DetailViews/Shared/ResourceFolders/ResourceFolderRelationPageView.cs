/*
 * Shows a resource's folder links as a grid and edits them through an editor panel under the grid.
 * The constructor builds the controls. Binding connects the grid to the relation table view model,
 * with New and Delete bound to its commands, and the editor controls to the relation editor view
 * model. It also subscribes to the editor's Activated event, so focus moves to the access box when
 * the editor is activated. Unbinding reverses all of this, so the view can be bound again to
 * another view model.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The resource-folder links of a page view model (<see cref="ResourceFolderRelationPageViewModel"/>):
    /// a grid of the links with New and Delete, and under it the editor of the access of the
    /// selected links.
    /// </summary>
    public class ResourceFolderRelationPageView : CscXtraView
    {
        private readonly FlowLayoutPanel _actions;
        private readonly SimpleButton _new;
        private readonly SimpleButton _delete;
        private readonly CscGridControl _grid;
        private readonly CscGridView _gridView;
        private readonly TableLayoutPanel _editor;
        private readonly ComboBoxEdit _accessMode;
        private readonly CheckEdit _isVisibleToSubfolders;
        private readonly CheckEdit _isEditableToSubfolders;
        private readonly SimpleButton _apply;
        private readonly SimpleButton _cancel;
        /// <summary>
        /// Kept only to remove the Activated handler at unbinding. It is null while no view model
        /// is bound.
        /// </summary>
        private ResourceFolderRelationEditorViewModel _editorViewModel;

        public ResourceFolderRelationPageView()
        {
            _new = new SimpleButton { Name = "_new", Text = "New", AutoSize = true };
            _delete = new SimpleButton { Name = "_delete", Text = "Delete", AutoSize = true };
            _actions = new FlowLayoutPanel { Name = "_actions", Dock = DockStyle.Top, AutoSize = true };
            _actions.Controls.Add(_new);
            _actions.Controls.Add(_delete);

            _grid = new CscGridControl { Name = "_grid", Dock = DockStyle.Fill };
            _gridView = new CscGridView { Name = "_gridView" };
            ((System.ComponentModel.ISupportInitialize)_grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).BeginInit();
            _grid.MainView = _gridView;
            ((System.ComponentModel.ISupportInitialize)_grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)_gridView).EndInit();

            // Folder and resource are stored as ids and shown as display names through the shared
            // formatter. Access and the two flags are shown as their plain values.
            _gridView.GridViewBinder
                .AddColumn(c => c.NewTextColumn<ResourceFolderRelationTableItem, int>("Folder", 200, x => x.FolderId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<ResourceFolderRelationTableItem, int>("Resource", 200, x => x.ResourceId)
                    .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<ResourceFolderRelationTableItem, FolderAccessMode>("Access", 100, x => x.AccessMode))
                .AddColumn(c => c.NewTextColumn<ResourceFolderRelationTableItem, bool>("Visible to subfolders", 120, x => x.IsVisibleToSubfolders))
                .AddColumn(c => c.NewTextColumn<ResourceFolderRelationTableItem, bool>("Editable to subfolders", 120, x => x.IsEditableToSubfolders));

            _accessMode = new ComboBoxEdit { Name = "_accessMode", Dock = DockStyle.Fill };
            // Typing is disabled, so the box can hold only one of the FolderAccessMode values
            // added below, or nothing.
            _accessMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (var mode in Enum.GetValues(typeof(FolderAccessMode)))
                _accessMode.Properties.Items.Add(mode);
            _isVisibleToSubfolders = new CheckEdit { Name = "_isVisibleToSubfolders", Text = "Visible to subfolders", Dock = DockStyle.Fill };
            // Three-state, so the grayed state can stand for a null value of the bound bool?
            // property.
            _isVisibleToSubfolders.Properties.AllowGrayed = true;
            _isEditableToSubfolders = new CheckEdit { Name = "_isEditableToSubfolders", Text = "Editable to subfolders", Dock = DockStyle.Fill };
            _isEditableToSubfolders.Properties.AllowGrayed = true;
            _apply = new SimpleButton { Name = "_apply", Text = "Apply", AutoSize = true };
            _cancel = new SimpleButton { Name = "_cancel", Text = "Cancel", AutoSize = true };
            var buttons = new FlowLayoutPanel { Name = "_buttons", AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_apply);
            _editor = new TableLayoutPanel { Name = "_editor", Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 2, RowCount = 4 };
            _editor.Controls.Add(new Label { Text = "Access", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            _editor.Controls.Add(_accessMode, 1, 0);
            _editor.Controls.Add(_isVisibleToSubfolders, 1, 1);
            _editor.Controls.Add(_isEditableToSubfolders, 1, 2);
            _editor.Controls.Add(buttons, 1, 3);

            SuspendLayout();
            // The grid is added first so it is docked last and fills the space left between the
            // action bar at the top and the editor at the bottom.
            Controls.Add(_grid);
            Controls.Add(_editor);
            Controls.Add(_actions);
            Name = GetType().Name;
            ResumeLayout(false);

            ViewModelBinding += ResourceFolderRelationPageView_ViewModelBinding;
            ViewModelUnbinding += ResourceFolderRelationPageView_ViewModelUnbinding;
        }

        private void ResourceFolderRelationPageView_ViewModelBinding(object sender, EventArgs e)
        {
            var relationViewModel = ((ResourceFolderRelationPageViewModel)ViewModel).RelationViewModel;
            var table = relationViewModel.TableViewModel;
            var editor = relationViewModel.EditorViewModel;

            // The grid shows the table's items, and the handler gets the table view model itself.
            _grid.DataSource = table.Items;
            _gridView.GridViewHandler.DataSource = table;
            ControlBindings.AddCommandBinding(_new, table.CreateCommand);
            ControlBindings.AddCommandBinding(_delete, table.DeleteCommand);

            // A null access mode clears the box. Any edit value that is not a FolderAccessMode
            // writes null back.
            ControlBindings.AddBinding(_accessMode, x => x.EditValue, editor, x => x.AccessMode,
                x => x.HasValue ? (object)x.Value : null, x => x is FolderAccessMode mode ? mode : (FolderAccessMode?)null);
            // The grayed state round-trips as null through the bool? cast. The same holds for the
            // flag below.
            ControlBindings.AddBinding(_isVisibleToSubfolders, x => x.EditValue, editor, x => x.IsVisibleToSubfolders,
                x => x, x => x as bool?);
            ControlBindings.AddBinding(_isEditableToSubfolders, x => x.EditValue, editor, x => x.IsEditableToSubfolders,
                x => x, x => x as bool?);
            // The whole editor panel, with Apply and Cancel, is disabled while the editor has no
            // items.
            ControlBindings.AddActionPropertyBinding(_editor, editor, x => x.HasItems,
                (control, hasItems) => control.Enabled = hasItems);
            ControlBindings.AddCommandBinding(_apply, editor.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, editor.CancelCommand);

            _editorViewModel = editor;
            // The editor view model is stored so that unbinding unsubscribes from this same
            // instance, even if the page view model's editor is replaced later.
            _editorViewModel.Activated += EditorViewModel_Activated;
        }

        private void ResourceFolderRelationPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            if (_editorViewModel != null)
            {
                _editorViewModel.Activated -= EditorViewModel_Activated;
                _editorViewModel = null;
            }

            // The grid's sources are detached before the bindings are cleared, so no control still
            // refers to the old table view model.
            _gridView.GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        /// <summary>
        /// A new link is edited at once: the focus goes to its access.
        /// </summary>
        private void EditorViewModel_Activated(object sender, EventArgs e)
        {
            // Only the focus is moved. The value shown comes from the editor bindings.
            _accessMode.Focus();
        }
    }
}

/*
 * Shows Camio events in a multi-select grid with New and Delete actions, backed by a grid model
 * whose rows are CamioEventTableItem objects. New builds an unsaved item and hands it only to the
 * page's editor. The row joins the grid when the page model handles the editor's save. Delete
 * removes the selected rows inside the page's UpdateMonitor.
 */
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
    public partial class CamioEventsTableView : CscXtraView
    {
        public CamioEventsTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
            // A filler column comes first, and the Id column is built but hidden, which leaves
            // Query as the only shown data column, in a memo editor for multi-line text.
            _gridView.GridViewBinder
                .SetRowVisibility(x => ((CamioEventTableItem)x).IsVisible)
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))

                .AddColumn(c =>
                {
                    var cameraIdGridColumnBinder = c.NewTextColumn<CamioEventTableItem, string>("Id", 200, x => x.Id);
                    return cameraIdGridColumnBinder
                        .FormatAsText()
                        .Do(x =>
                        {
                            x.GridColumn.Visible = false;
                        });
                })

                .AddColumn(c => c.NewColumn<CamioEventTableItem, string>(GridColumnType.MemoEdit, "Query", 200, x => x.Query).FormatAsText())

                ;
            _gridView
                .MultiSelect()
                .Readonly()
                .AutoSelectFocused()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            _gridView.RowStyle += _gridView_RowStyle;
            ViewModelBinding += CamioEventsTableView_ViewModelBinding;
            ViewModelUnbinding += CamioEventsTableView_ViewModelUnbinding;
        }

        private void _gridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            _gridView.GetRow(e.RowHandle);
        }

        private void CamioEventsTableView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var model = (CamioEventsTableViewModel) ViewModel;
            // The model is given to both the grid handler and the grid control, and the unbinding
            // handler clears both.
            _gridView.GridViewHandler.DataSource = model;
            
            ControlBindings.AddCommandBinding(_delete, model.DeleteCommand, BindingOptions.ButtonSettingsWithoutImage);

            // The New drop-down holds a single action, and the group handler shows it under the
            // default text New.
            var userActions = new System.Collections.Generic.List<UserAction>
                              {
                                  new UserAction(model.CreateCommand)
                                  {
                                      Text = "New" ,
                                      BindingOption = BindingOptions.ButtonSettings,
                                  },
                              };
            var createUserActionGroupHandler = new UserActionGroupHandler(ControlBindings, _new, userActions)
                                               {
                                                   DefaultText = "New",
                                               };
            ControlBindings.Register(createUserActionGroupHandler);
            // The grid is bound to the same Items list that the page model fills in Load and
            // changes on save and delete.
            _grid.DataSource = model.Items;
        }

        private void CamioEventsTableView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            _gridView.GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }
    }

    public class CamioEventsTableViewModel : Csc.Views.Grids.BaseGridViewModel<CamioEventTableItem>
    {
        /// <summary>
        /// The page model is kept as Parent so the commands can reach its editor and UpdateMonitor.
        /// </summary>
        public CamioEventsTableViewModel(CamioEventsPageViewModel parent)
            :base(null)
        {
            Parent = parent;
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
        }

        public ICommand CreateCommand { get; }
        public ICommand DeleteCommand { get; }

        public CamioEventsPageViewModel Parent { get; private set; }

        private bool CanExecuteCreateCommand()
        {
            return true;
        }

        private bool CanExecuteDeleteCommand()
        {
            // Delete is enabled only while at least one row is selected.
            return GetSelectedItems().Any();
        }

        private void ExecuteCreateCommand()
        {
            // Id is a fresh GUID in braces format, upper-cased, for example
            // {3F2504E0-4F89-11D3-9A0C-0305E82C3301}; IsNew tells the page's save handler to add
            // the row.
            var camioEventTableItem = new CamioEventTableItem
            {
                IsNew = true,
                Id = System.Guid.NewGuid().ToString("B").ToUpper(),
                Query = "",
            };
            // The item is not added to Items here; it exists only in the editor until it is saved.
            Parent.EditorViewModel.Items = new []{ camioEventTableItem};
        }

        private void ExecuteDeleteCommand()
        {
            // The selection is copied first, since removing rows can change what GetSelectedItems
            // returns during the loop.
            var items = GetSelectedItems().ToList();

            // Removing inside the monitor lets the editor be refreshed from the remaining
            // selection after all removals.
            using (Parent.UpdateMonitor.Use())
            {
                foreach (var item in items)
                {
                    Items.Remove(item);
                }
            }
        }
    }

    public class CamioEventTableItem : Csc.Views.Grids.ValidatableGridItem
    {
        public string Id { get; set; }
        public bool IsNew { get; set; }
        /// <summary>
        /// Always true, so the grid's row-visibility rule never hides a row.
        /// </summary>
        public bool IsVisible
        {
            get { return true;}
        }

        public string Query { get; set; }

        public CamioEventTableItem() : base(null)
	    {
	    }
    }
}

/*
 * Shows access-control actions in a read-only, single-select grid sorted by title, with a delete
 * button and a create dropdown above it. The constructor defines the columns only, and the grid
 * gets its data later, when a view model is bound. The binding handler links the grid, commands
 * and type formatter to an ActionsPageViewModel. A dispose action clears the formatter's context
 * again when those bindings are disposed. Search passes text straight to the grid binder's search.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    using System;
    using Common;
    using Controls.Controls;
    using Garvanex.Controls.Grids.CustomGrid;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Utililities;
    using TableViews;

    public partial class ActionsTableView : CscXtraView, ISearchable
    {
        /// <summary>
        /// Shared by the Type column and by the binding handler, which supplies the context it
        /// needs to turn type keys into display names.
        /// </summary>
        private readonly ActionTypeFormatter _actionTypeFormatter = new ActionTypeFormatter();

        public ActionsTableView()
        {
            InitializeComponent();

            // The final filler column is flagged as a system column and excluded from printing, so
            // it only takes up leftover width.
            _gridView.GridViewBinder.AddColumn(c => c.NewColumn<ActionGridItem, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.Text, Properties.Resources.TitleColumn_Caption, 200, x => x.Title))
                .AddColumn(c => c.NewColumn<ActionGridItem, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.Text, Properties.Resources.Column_Type, 200, x => x.Type)
                    .FormatWith(_actionTypeFormatter))
                .AddColumn(c => c.NewColumn<ActionGridItem, int?>(Garvanex.Controls.Grids.Helpers.GridColumnType.Text, Properties.Resources.Column_Priority, 50, x => x.Priority))
                .AddColumn(c => c.NewColumn<ActionGridItem, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.Text, Properties.Resources.Column_Message, 200, x => x.Message))
                .AddColumn(c => c.NewFillerColumn().Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False).Do(x => x.GridColumn.IsSystemColumn = true))
                .SetDefaultRowVisibility();

            _gridView.DefaultUi().CapitalizeColumnCaptions().SingleSelect().Readonly();
            _gridView.GridViewBinder.GetColumn("Title").SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

            ViewModelBinding += EventsTableView_ViewModelBinding;
            ViewModelType = typeof(ActionsPageViewModel);
        }

        public void Search(string criteria)
        {
            _gridView.GridViewBinder.SetSearchString(criteria);
        }

        private void EventsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast assumes the view model is an ActionsPageViewModel, the type assigned to
            // ViewModelType in the constructor.
            var actionsPage = (ActionsPageViewModel) ViewModel;

            _actionTypeFormatter.Context = actionsPage.Context;
            // Clears the context when the bindings are disposed, so the formatter no longer refers
            // to this page's context afterwards.
            ControlBindings.Register(new DisposeAction(() => { _actionTypeFormatter.Context = null; }));

            _gridView.GridViewHandler.DataSource = actionsPage.TableViewModel;
            ControlBindings.AddCommandBinding(_delete, actionsPage.DeleteCommand, BindingOptions.IgnoreErrorProvider);

            var actions = new System.Collections.Generic.List<UserAction>
            {
                new UserAction(actionsPage.CreateCommand)
                {
                    Text = Properties.Resources.Column_Action,
                    BindingOption = BindingOptions.VisibilityBound
                }
            };

            // Drives the _new dropdown from a single create action, whose visibility follows the
            // create command.
            var groupActionHandler = new UserActionGroupHandler(ControlBindings, _new, actions) {DefaultText = Properties.Resources.Column_Action};

            ControlBindings.Register(groupActionHandler);

            _gridControl.DataSource = actionsPage.TableViewModel.Items;
            // Runs after the data source is set, so the column widths are fitted to the loaded
            // rows.
            _gridView.BestFitColumns(true);
        }

        private class ActionTypeFormatter : Formatter
        {
            public AccessControlContext Context { get; set; }

            public override string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // The argument must be a string or null, since any other type makes this cast
                // throw.
                var name = (string) arg;

                if (name == null)
                {
                    return null;
                }

                // Falls back to the raw key when there is no context, no event type for the key,
                // or no name for it.
                return Context?.EventTypes?.GetValueOrDefault(name)?.Name ?? name;
            }
        }
    }

    internal class GallaherActionConfig
    {
        public System.Collections.Generic.List<Action> Actions { get; set; }
    }
}

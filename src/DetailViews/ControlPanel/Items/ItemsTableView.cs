/*
 * Shows a view model's items as a single-column, read-only, multi-select grid, with buttons to
 * add, delete and reorder them. The constructor sets up the grid. Binding the view model is what
 * connects the grid and the buttons. When the view model binds, the grid gets its data from the
 * view model's ItemsTable and each button is bound to one of its commands. Unbinding clears every
 * control binding at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    public partial class ItemsTableView : CscXtraView
    {
        public ItemsTableView()
        {
            InitializeComponent();
            this._gridView.DefaultUi();
            this._gridView.CapitalizeColumnCaptions();
            this._gridView.MultiSelect();

            // The one column shows each Item's HtmlDisplayName, rendered as HTML markup rather
            // than plain text.
            this._gridView.GridViewBinder.SetDefaultRowVisibility().AddColumn
            (
                c =>
                    c.NewTextColumn<Item,string>(Garvanex.Shell.Properties.Resources.Caption_Item, 200, p => p.HtmlDisplayName)
                        .FormatAsHtml().SetAllowGlyphSkinning(false)
            );

            this._gridView
                .MultiSelect()
                .Readonly()
                .AutoSelectFocused()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth()
            ;

            
            // With only one column, a header row would add nothing, so headers are hidden.
            this._gridView.OptionsView.ShowColumnHeaders = false;

            this.ViewModelBinding += OnViewModelBinding;
            this.ViewModelUnbinding += OnViewModelUnbinding;
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DevExpress.XtraEditors.BaseEdit ItemsErrorHolder
        {
            get { return this._itemsErrorHolder; }
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // Precondition: ViewModel must be a ControlPanelItemsViewModel, or this cast throws.
            var viewModel = (ControlPanelItemsViewModel)this.ViewModel;
            this._gridView.GridViewHandler.DataSource = viewModel.ItemsTable;
            // The handler gets the whole table, while the grid control is given only its
            // ItemsSource collection.
            this._grid.DataSource = viewModel.ItemsTable.ItemsSource;

            var actions = new List<UserAction>()
            {
                 new UserAction(viewModel.AddItemCommand) {Text = Garvanex.Shell.Properties.Resources.Caption_Add,BindingOption = BindingOptions.OneTime},
            };
            // The _new drop-down button offers the actions in this list, which for now holds just
            // Add.
            var primaryHandler = new UserActionGroupHandler(this.ControlBindings, this._new, actions);
            this.ControlBindings.Register(primaryHandler);



            this.ControlBindings.AddCommandBinding(this._delete, viewModel.ItemsTable.DeleteCommand, BindingOptions.OneTime);
            this.ControlBindings.AddCommandBinding(this._up, viewModel.ItemsTable.MoveUpCommand, BindingOptions.OneTime);
            this.ControlBindings.AddCommandBinding(this._down, viewModel.ItemsTable.MoveDownCommand, BindingOptions.OneTime);
            // _up/_moveUp and _down/_moveDown are bound to the same two commands, so either button
            // of a pair moves the selection.
            this.ControlBindings.AddCommandBinding(this._moveUp, viewModel.ItemsTable.MoveUpCommand, BindingOptions.OneTime);
            this.ControlBindings.AddCommandBinding(this._moveDown, viewModel.ItemsTable.MoveDownCommand, BindingOptions.OneTime);
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes everything registered in OnViewModelBinding, including the drop-down
            // handler.
            this.ControlBindings.Clear();
        }
    }
}

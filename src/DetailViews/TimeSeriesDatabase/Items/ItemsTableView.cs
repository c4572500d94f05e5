/*
 * Binds the items tree and its toolbar to a schema view model when one is attached and drops those
 * bindings when it is detached. On binding, the tree receives the schema's ItemsTable, the New
 * drop-down gets actions for creating a field and a details table, and the delete, up and down
 * buttons are bound to the table's commands, so their enabled state follows each command's
 * CanExecute rule.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using System;
using System.Collections.Generic;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items
{
  public partial class ItemsTableView : CscXtraView
  {
    public ItemsTableView()
    {
      InitializeComponent();
      ViewModelBinding += ElementsTableView_ViewModelBinding;
      ViewModelUnbinding += ElementsTableView_ViewModelUnbinding;

      _tree.Tree.NodeChanged += Tree_NodeChanged;
    }

    private void ElementsTableView_ViewModelBinding(object sender, EventArgs e)
    {
      // The cast throws if the bound view model is not a DbSchemaViewModel.
      var schema = (DbSchemaViewModel)ViewModel;
      _tree.ViewModel = schema.ItemsTable;

      var actions = new List<UserAction>
      {
        new UserAction(schema.CreateFieldCommand)
        {
          // The flags bind both running the command and the entry's visibility to the command.
          Text = "New field",
          BindingOption = BindingOptions.ExecutingBinding |
            BindingOptions.ConrolVisibilityBinding
        },
        new UserAction(schema.CreateDetailsTableCommand)
        {
          Text = "Add details table",
          BindingOption = BindingOptions.ExecutingBinding |
            BindingOptions.ConrolVisibilityBinding
        }
      };

      var newGroup = new UserActionGroupHandler(ControlBindings, _new, actions);

      ControlBindings.Register(newGroup);

      ControlBindings.AddCommandBinding(_delete, schema.ItemsTable.DeleteCommand);
      ControlBindings.AddCommandBinding(_up, schema.ItemsTable.MoveUpCommand);
      ControlBindings.AddCommandBinding(_down, schema.ItemsTable.MoveDownCommand);
    }

    private void ElementsTableView_ViewModelUnbinding(object sender, EventArgs e)
    {
      // Clears the bindings registered while binding, so binding a later schema does not leave the
      // old commands attached.
      ControlBindings.Clear();
    }

    private void Tree_NodeChanged(object sender, NodeChangedEventArgs e)
    {
    }
  }
}

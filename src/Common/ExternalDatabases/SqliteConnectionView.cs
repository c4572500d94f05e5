/*
 * Binds a single path editor to the SQLite view model's Path property whenever a view model is
 * attached. It also registers an error manager over that view model and records the editor's
 * caption in FieldNames under "Path". Unbinding clears every binding.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

using System;

namespace Garvanex.Shell.Views.Common.ExternalDatabases
{
  public partial class SqliteConnectionView : CscXtraView
  {
    public SqliteConnectionView()
    {
      InitializeComponent();
      ViewModelBinding += GenericDatabaseSetupView_ViewModelBinding;
      ViewModelUnbinding += GenericDatabaseSetupView_ViewModelUnbinding;
    }

    #region private

    private void GenericDatabaseSetupView_ViewModelUnbinding(object sender, EventArgs e)
    {
      ControlBindings.Clear();
    }

    private void GenericDatabaseSetupView_ViewModelBinding(object sender, EventArgs e)
    {
      // The cast throws if the bound view model is not a SqliteConnectionViewModel.
      var viewModel = (SqliteConnectionViewModel)ViewModel;
      ControlBindings.AddBinding(_path.TextEdit, x => x.EditValue, viewModel, x => x.Path);

      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
      
      viewModel.FieldNames["Path"] = _path.Caption;
    }

    #endregion
  }
}

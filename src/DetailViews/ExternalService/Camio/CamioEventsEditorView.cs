/*
 * Binds the Camio events editor controls to a CamioEventsEditorViewModel when a view model is
 * attached, and clears every binding when it is detached. The query memo edits the view model's
 * Query and is enabled only when exactly one item is selected. The whole view is visible only
 * while the view model has items. Apply and Cancel run the view model's commands, and the
 * Validating handler blocks leaving the view while the view model reports unsaved changes.
 */
namespace Garvanex.Shell.Views.DetailViews.ExternalService.Camio
{
  using System;
  using System.Windows.Forms;

  using Garvanex.Controls.Controls;
  using Garvanex.Controls.Helpers;
  using Csc.Infrastructure.Bindings;
  using Csc.Infrastructure.Bindings.Commands;
  using CentralServer;

  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;

  using DevExpress.Utils;

  using Garvanex.Shell.Helpers;

  public partial class CamioEventsEditorView : CscXtraView
  {
    #region Constructors

    public CamioEventsEditorView()
    {
      this.InitializeComponent();
      // Validating is hooked before any view model exists, so the handler checks IsBound itself
      // and does nothing until binding has happened.
      this.Validating += this.DirectoryEditorView_Validating;
      this.ViewModelBinding += this.CamioEventsEditorView_ViewModelBinding;
      this.ViewModelUnbinding += this.CamioEventsEditorView_ViewModelUnbinding;
    }

    #endregion /Constructors

    #region Event processing

    private void CamioEventsEditorView_ViewModelBinding(object sender, EventArgs e)
    {
      var vm = (CamioEventsEditorViewModel) this.ViewModel;

      this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
      this.ControlBindings.AddBinding(this._query.MemoEdit, x => x.EditValue, vm, x => x.Query, null, null);
      // The memo's IsChanged flag is recomputed from vm.IsPropertyChanged("Query") each time Query
      // is notified.
      this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(this._query.MemoEdit, x => x.IsChanged, vm, x => x.Query, x => vm.IsPropertyChanged("Query"));
      // With two or more items the query is read-only here, and with zero items the Visible
      // binding below hides the view.
      this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(this._query, x => x.Enabled, vm, x => x.Items, x => vm.Items.Count == 1);

      // The Apply caption switches between two resource strings each time IsNew changes.
      this.ControlBindings.AddActionBinding(this._apply, vm, x => x.IsNew, (c, m) => c.Text = m.IsNew
                                                                                              ? Properties.Resources.EditorView_AddButtonText_IsNew
                                                                                              : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);

      this.ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel });
      this.ControlBindings.AddCommandBinding(this._apply, vm.ApplyCommand, BindingOptions.BeforeExecuting, null);
      this.ControlBindings.AddCommandBinding(this._cancel, vm.CanceCommand, BindingOptions.BeforeExecuting, null);

      this.ControlBindings.AddOneWayBinding(this, x => x.Visible, vm, x => x.HasItem);
      // Stores the memo's caption under the Query key in the view model's FieldNames map.
      vm.FieldNames["Query"] = this._query.Caption;
    }

    private void CamioEventsEditorView_ViewModelUnbinding(object sender, EventArgs e)
    {
      this.ControlBindings.Clear();
    }

    private void DirectoryEditorView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (!this.IsBound)
      {
        return;
      }

      var vm = (CamioEventsEditorViewModel)(object)this.ViewModel;
      // IsChanged is read only after DetectChanges has run.
      vm.DetectChanges();

      if (!vm.IsChanged)
      {
        return;
      }

      Csc.Infrastructure.Bindings.DialogUtils.ShowWarning(
          "Camera is not saved.",
          "You need to complete the editing of the selected camera(s) to proceed. ",
          "Warning");

          // Cancelling Validating keeps focus in this view until the pending edit is applied or
          // cancelled.
          e.Cancel = true;
    }
    #endregion /Event processing
  }
}

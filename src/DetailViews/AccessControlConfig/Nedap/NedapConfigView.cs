/*
 * Binds the Nedap connection fields to a NedapConfigViewModel when one attaches, and removes those
 * bindings when it detaches. Each text box writes its value to the model on every change. The
 * password control binds to the model's PasswordBlock, not to the model itself. The field captions
 * are copied into the model's FieldNames, and an error manager is registered against the model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap
{
  /// <summary>
  /// Nedap specific configuration view.
  /// </summary>
  public partial class NedapConfigView : CscXtraView
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="NedapConfigView"/> class.
    /// </summary>
    public NedapConfigView()
    {
      this.InitializeComponent();

      // The cast in View_ViewModelBinding relies on the attached model being of this type.
      this.ViewModelType = typeof(NedapConfigViewModel);
      this.ViewModelBinding += this.View_ViewModelBinding;
      this.ViewModelUnbinding += this.View_ViewModelUnbinding;
    }

    #endregion // Constructors

    #region Base overrides

    /// <summary>
    /// Initializes binding on view model
    /// </summary>
    private void View_ViewModelBinding(object sender, EventArgs e)
    {
      var vm = (NedapConfigViewModel) this.ViewModel;

      // With OnPropertyChanged, each edit is written to the model at once, not when focus leaves
      // the control.
      this.ControlBindings.AddBinding(this._host.TextEdit, x => x.EditValue, vm, x => x.Host, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._port.TextEdit, x => x.EditValue, vm, x => x.Port, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._username.TextEdit, x => x.EditValue, vm, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
      // The check box and the text box feed IsPasswordSet and Password1 on PasswordBlock
      // separately.
      this.ControlBindings.AddBinding(this._password.CheckEdit, x => x.EditValue, vm.PasswordBlock, x => x.IsPasswordSet.Value, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._password.TextEdit, x => x.EditValue, vm.PasswordBlock, x => x.Password1.Value, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._soapPort.TextEdit, x => x.EditValue, vm, x => x.SoapPort, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._searchPageSize.TextEdit, x => x.EditValue, vm, x => x.SearchPageSize, DataSourceUpdateMode.OnPropertyChanged);
      this.ControlBindings.AddBinding(this._commandTimeOut.TextEdit, x => x.EditValue, vm, x => x.CommandTimeout, DataSourceUpdateMode.OnPropertyChanged);

      // These keys match the bound property names. The password has no entry.
      vm.FieldNames["Host"] = this._host.Caption;
      vm.FieldNames["Port"] = this._port.Caption;
      vm.FieldNames["Username"] = this._username.Caption;
      vm.FieldNames["SoapPort"] = this._soapPort.Caption;
      vm.FieldNames["SearchPageSize"] = this._searchPageSize.Caption;
      vm.FieldNames["CommandTimeout"] = this._commandTimeOut.Caption;

      this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
    }

    /// <summary>
    /// Unbinds the controls.
    /// </summary>
    private void View_ViewModelUnbinding(object sender, EventArgs e)
    {
      // Clearing here means a later binding to another model starts from an empty set instead of
      // adding to the old one.
      this.ControlBindings.Clear();
    }

    #endregion // Base overrides
  }
}

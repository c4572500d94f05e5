/*
 * Connects the designer-built editors to an InnerRangeIntegritiConfigViewModel. The constructor
 * names the view model type and subscribes to the base view's binding events. When binding starts,
 * each editor's EditValue is bound to a model property. The two password editors bind to the
 * model's PasswordBlock sub-model instead of the model itself. Editor captions are then copied
 * into the model's FieldNames, and an error manager is registered on the model. Unbinding clears
 * the bindings so the view can be bound again.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.DXErrorProvider;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;

    public partial class InnerRangeIntegritiConfigView : CscXtraView
    {
        #region -------------------------------------------- Constructors --------------------------------------------

        public InnerRangeIntegritiConfigView()
        {
            this.InitializeComponent();
            // The binding handler casts ViewModel to this same type, so any other model type set
            // here would throw there.
            this.ViewModelType = typeof(InnerRangeIntegritiConfigViewModel);
            // Both handlers are attached once for the view's lifetime, so the binding handler runs
            // again each time a model is bound.
            this.ViewModelBinding += this.View_ViewModelBinding;
            this.ViewModelUnbinding += this.View_ViewModelUnbinding;
        }

        #endregion
        #region ------------------------------------------ Private Methods -------------------------------------------

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            InnerRangeIntegritiConfigViewModel model = (InnerRangeIntegritiConfigViewModel)this.ViewModel;

            this.ControlBindings.AddBinding(this._host.Edit, c => c.EditValue, model, m => m.Host);
            this.ControlBindings.AddBinding(this._port.Edit, c => c.EditValue, model, m => m.Port);
            this.ControlBindings.AddBinding(this._username.Edit, c => c.EditValue, model, m => m.Username);
            // The checkbox and text box bind to the Value of PasswordBlock's sub-properties, not
            // to plain model properties; only Password1 is bound because the designer disables
            // re-entering the password.
            this.ControlBindings.AddBinding(this._password.CheckEdit, c => c.EditValue, model.PasswordBlock, m => m.IsPasswordSet.Value);
            this.ControlBindings.AddBinding(this._password.TextEdit, c => c.EditValue, model.PasswordBlock, m => m.Password1.Value);
            this.ControlBindings.AddBinding(this._pathPrefix.Edit, c => c.EditValue, model, m => m.PathPrefix);
            this.ControlBindings.AddBinding(this._apiKey.Edit, c => c.EditValue, model, m => m.ApiKey);
            this.ControlBindings.AddBinding(this._connectionTimeout.Edit, c => c.EditValue, model, m => m.ConnectionTimeout);
            this.ControlBindings.AddBinding(this._tempUnlockTime.Edit, c => c.EditValue, model, m => m.TempUnlockTime);
            this.ControlBindings.AddBinding(this._https.Edit, c => c.EditValue, model, m => m.Secure);

            // Keys use nameof so they follow property renames; the password has no entry here,
            // since it belongs to the sub-model.
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.Host)] = this._host.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.Port)] = this._port.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.Username)] = this._username.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.PathPrefix)] = this._pathPrefix.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.ApiKey)] = this._apiKey.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.ConnectionTimeout)] = this._connectionTimeout.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.TempUnlockTime)] = this._tempUnlockTime.Caption;
            model.FieldNames[nameof(InnerRangeIntegritiConfigViewModel.Secure)] = this._https.Caption;

            // Registered last, after all bindings and field names exist, with the model as its
            // data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = model });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Dropping the bindings added above means a later binding to another model does not
            // stack on top of these.
            this.ControlBindings.Clear();
        }

        #endregion
    }
}

/*
 * Connects a mail server settings form to a MailServerDetailViewModel once the base view raises
 * ViewModelBinding. The handler fills the security mode lookup from a global list and binds each
 * editor to a model property, pushing edits into the model on every control property change.
 * Action bindings keep the password check box's read-only state and the password description in
 * step with the model. It then registers an error manager over the view model and copies some
 * editor captions into the model's FieldNames map.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using Csc.Views;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public partial class MailServerDetailView : DetailView
    {
        private CscTextBox _aggregationCount;
        private CscTextBox _aggregationTime;
        private CscTextBox _host;
        private CscCheckedPasswordBox2 _password;
        private CscTextBox _port;
        private CscTextBox _sender;
        private CscLookupEditBox _securityMode;

        /// <summary>
        /// The designer places these editors in one column, rows 0 to 8: title, host, port,
        /// username, password, security mode, sender, aggregation count, aggregation time.
        /// </summary>
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscTextBox _username;

        public MailServerDetailView()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so every editor exists before the handler
            // binds it.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is of another type.
            var model = (MailServerDetailViewModel) ViewModel;
            // The lookup gets its item list here, before its EditValue is bound to SecurityMode
            // further down.
            LookupHelpers.BindLookupEditSource((RepositoryItemLookUpEdit) _securityMode.LookUpEdit.Properties,
                Globals.Lookups.MailServerSecurityModes);
            ControlBindings.AddBinding(_host.TextEdit, c => c.Text, model, m => m.Host,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_port.TextEdit, c => c.Text, model, m => m.Port,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_title.TextEdit, c => c.Text, model, m => m.Title,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit, c => c.Text, model, m => m.Username,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.CheckEdit, c => c.Checked, model, m => m.IsSetPassword,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Re-run whenever IsNew changes, so the check box is read-only exactly while the
            // record is new.
            ControlBindings.AddActionBinding(_password.CheckEdit, model, m => m.IsNew,
                (CscCheckEdit c, MailServerDetailViewModel m) => { c.Properties.ReadOnly = m.IsNew; });
            ControlBindings.AddActionBinding(_password, model, m => m.IsSetPassword,
                (box, m) =>
                {
                    // Checked gives the set-password text; unchecked on a new record gives the
                    // not-set text; unchecked on an existing record gives the not-changed text.
                    box.DescriptionLabel.Text = m.IsSetPassword
                        ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword
                        : m.IsNew
                            ? Resources.Passwordbox_Description_PasswordNotSet
                            : Resources.Passwordbox_Description_PasswordNotChanged;
                });
            // Assigned once at binding time, not bound, so a later change of IsNew leaves this
            // caption as it was.
            _password.Caption = model.IsNew
                ? Resources.Passwordbox_Caption_Set
                : Resources.Passwordbox_Caption_New;
            ControlBindings.AddBinding(_password.TextEdit, c => c.EditValue, model, m => m.Password,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit2, c => c.EditValue, model, m => m.Password2,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_securityMode.LookUpEdit, c => c.EditValue, model, m => m.SecurityMode,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_sender.TextEdit, c => c.Text, model, m => m.Sender,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_aggregationCount.TextEdit, c => c.Text, model, m => m.AggregationCount,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_aggregationTime.TextEdit, c => c.Text, model, m => m.AggregationTime,
                updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // Registered after all bindings, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});

            // Keys are model property names; only these three properties get captions taken from
            // their editors.
            model.FieldNames["AggregationCount"] = _aggregationCount.Caption;
            model.FieldNames["AggregationTime"] = _aggregationTime.Caption;
            model.FieldNames["Host"] = _host.Caption;
        }
    }
}

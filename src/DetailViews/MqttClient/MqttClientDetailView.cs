/*
 * Edits the settings of an MQTT client: broker address, credentials, protocol and SSL options, a
 * certificate and an optional last-will message. The constructor fills the three dropdowns from
 * enums and subscribes to ViewModelBinding, so no data is bound until that event fires. The
 * handler casts ViewModel to MqttClientDetailViewModel, pairs each control with a model property,
 * and adds two action bindings: one rewrites the password description, the other shows or hides
 * the last-will fields. It then copies the control captions into the model's FieldNames and
 * attaches an error manager to the view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
namespace Garvanex.Shell.Views.DetailViews.MqttClient
{
    public partial class MqttClientDetailView : DetailView
    {
        public MqttClientDetailView()
        {
            // Creates the controls first; every later line in the constructor reads them.
            InitializeComponent();

            LookupHelpers.DefaultUi(_protocolVersion.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_protocolVersion.LookUpEdit.Properties);

            LookupHelpers.DefaultUi(_sslVersion.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_sslVersion.LookUpEdit.Properties);

            LookupHelpers.DefaultUi(_lastWillQoS.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_lastWillQoS.LookUpEdit.Properties);

            // Each list holds every value of its enum, with display text from the shared enum
            // formatter, so a new enum member appears in the dropdown without changes here.
            _protocolVersion.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttProtocolVersion>().ToList().ToLookupEntryList(
                Globals.Formatters.EnumDisplayNameFormatter);

            _sslVersion.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttSslProtocolVersion>().ToList().ToLookupEntryList(
                Globals.Formatters.EnumDisplayNameFormatter);
            _lastWillQoS.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttClientWillQoS>().ToList().ToLookupEntryList(
                Globals.Formatters.EnumDisplayNameFormatter);
            // The constructor never reads ViewModel, so all model-dependent setup is left to this
            // handler.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw, and no bindings are made.
            var model = (MqttClientDetailViewModel)ViewModel;

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.EditValue,
                model,
                x => x.Title);

            ControlBindings.AddBinding(
                _enabled.Edit,
                x => x.EditValue,
                model,
                x => x.IsEnabled);

            // The server field itself is read-only (set in the designer); the ServerId shown there
            // changes through the command bound to the button next to it.
            ControlBindings.BindResourceId(
                _server.CscIconTextEditButton.IconTextEdit,
                model,
                x => x.ServerId);

            ControlBindings.AddCommandBinding(
                _server.CscIconTextEditButton.SimpleButton,
                model,
                x => x.SelectServerCommand);

            ControlBindings.AddBinding(
                _host.TextEdit,
                x => x.EditValue,
                model,
                x => x.BrokerHost);

            ControlBindings.AddBinding(
                _port.TextEdit,
                x => x.EditValue,
                model,
                x => x.BrokerPort);

            ControlBindings.AddBinding(
                _clientName.TextEdit,
                x => x.EditValue,
                model,
                x => x.ClientName);

            ControlBindings.AddBinding(
                _username.TextEdit,
                x => x.EditValue,
                model,
                x => x.Username);

            // The checkbox sets whether a password is being entered; the same flag drives the
            // description text below.
            ControlBindings.AddBinding(
                _password.CheckEdit,
                x => x.EditValue,
                model,
                x => x.IsSetPassword);

            ControlBindings.AddActionBinding(
                _password,
                model,
                x => x.IsSetPassword,
                (box, vm) =>
                {
                    // The text is chosen by two flags. With IsSetPassword true, it is the "is set"
                    // text whatever IsNew is; with it false, a new model shows "not set" and an
                    // existing one shows "not changed".
                    box.DescriptionLabel.Text = vm.IsSetPassword ? Resources.MailServerDetailView_DescriptionLabel_IsSetPassword
                                                    : vm.IsNew ? Resources.Passwordbox_Description_PasswordNotSet
                                                                   : Resources.Passwordbox_Description_PasswordNotChanged;
                });
            // Set once from IsNew, not bound, so the caption does not follow later changes to
            // IsNew. It must run before the FieldNames entry for Password, which copies this
            // caption.
            _password.Caption = model.IsNew ? Resources.Passwordbox_Caption_Set : Resources.Passwordbox_Caption_New;

            ControlBindings.AddBinding(
                _password.TextEdit,
                x => x.EditValue,
                model,
                x => x.Password);

            ControlBindings.AddBinding(
                _password.TextEdit2,
                x => x.EditValue,
                model,
                x => x.Password2);


            ControlBindings.AddBinding(
                _protocolVersion.LookUpEdit,
                x => x.EditValue,
                model,
                x => x.ProtocolVersion);

            ControlBindings.AddBinding(
                _cleanSession.CheckEdit,
                x => x.EditValue,
                model,
                x => x.CleanSession);

            ControlBindings.AddBinding(
                _keepAliveInterval.TextEdit,
                x => x.EditValue,
                model,
                x => x.KeepAliveSeconds);

            ControlBindings.AddBinding(
                _sslVersion.LookUpEdit,
                x => x.EditValue,
                model,
                x => x.SslProtocolVersion);

            ControlBindings.AddBinding(
                _cert.MemoEdit,
                x => x.EditValue,
                model,
                x => x.Cert);

            // The five last-will controls are bound in the same way as the fields above.
            ControlBindings.AddBinding(_enableLastWill.CheckEdit, x => x.EditValue, model, x => x.IsLastWillAndTestamentEnabled);
            ControlBindings.AddBinding(_lastWillTopic.TextEdit, x => x.EditValue, model, x => x.LastWillTopic);
            ControlBindings.AddBinding(_lastWillQoS.LookUpEdit, x => x.EditValue, model, x => x.LastWillQoS);
            ControlBindings.AddBinding(_lastWillRetain.CheckEdit, x => x.EditValue, model, x => x.LastWillRetain);
            ControlBindings.AddBinding(_lastWillMessage.MemoEdit, x => x.EditValue, model, x => x.LastWillMessage);

            // Shows or hides four of the last-will fields together. _enableLastWill stays visible
            // so the user can switch them back on.
            ControlBindings.AddActionBinding(this, model, 
                x => x.IsLastWillAndTestamentEnabled,
                (view, vm) =>
                {
                    _lastWillTopic.Visible = vm.IsLastWillAndTestamentEnabled;
                    _lastWillQoS.Visible = vm.IsLastWillAndTestamentEnabled;
                    _lastWillRetain.Visible = vm.IsLastWillAndTestamentEnabled;
                    _lastWillMessage.Visible = vm.IsLastWillAndTestamentEnabled;
                });

            // Maps model property names, as strings, to the captions the user sees. Each key must
            // match its property name exactly, or that field's name is not found by whatever reads
            // FieldNames.
            model.FieldNames["Title"] = _title.Caption;
            model.FieldNames["ServerId"]  = _server.Caption;
            model.FieldNames["BrokerHost"] = _host.Caption;
            model.FieldNames["BrokerPort"] = _port.Caption;
            model.FieldNames["ClientName"] = _clientName.Caption;
            model.FieldNames["Username"] = _username.Caption;
            model.FieldNames["Password"] = _password.Caption;
            model.FieldNames["ProtocolVersion"] = _protocolVersion.Caption;
            model.FieldNames["CleanSession"] = _cleanSession.Caption;
            model.FieldNames["KeepAliveSeconds"] = _keepAliveInterval.Caption;
            model.FieldNames["SslProtocolVersion"] = _sslVersion.Caption;
            model.FieldNames["Cert"] = _cert.Caption;

            model.FieldNames["IsLastWillAndTestamentEnabled"] = _enableLastWill.Caption;
            model.FieldNames["LastWillTopic"] = _lastWillTopic.Caption;
            model.FieldNames["LastWillQoS"] = _lastWillQoS.Caption;
            model.FieldNames["LastWillRetain"] = _lastWillRetain.Caption;
            model.FieldNames["LastWillMessage"] = _lastWillMessage.Caption;


            // The error manager takes the view and the model. It is registered last, after every
            // binding and field name is in place.
            var errorProvider = new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            };
            ControlBindings.Register(errorProvider);
        }
    }
   
}

/*
 * Provides the wizard page view where the user edits the parameters applied to copied devices:
 * name, model, host, port, user name, password, server and an increment option. The constructor
 * prepares the editors, BindViewModel ties each control to a property or command of
 * DeviceParametersViewModel, and UnbindViewModel drops every binding again. Each editor gets a
 * change highlight color up front. PropertyUpdated then decides, from the property's IsChanged and
 * IsValue flags, whether that color shows and which placeholder text appears.
 */
using System;
using System.Linq.Expressions;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.DeviceParameters
{
    /// <summary> Представление параметров копируемых устройств. </summary>
    public partial class DeviceParametersView : CscXtraView
    {
        /// <summary> Конструктор. </summary>
        public DeviceParametersView()
        {
            InitializeComponent();

            // The regex mask lets the port field accept only digits.
            _port.TextEdit.Properties.Mask.EditMask = @"\d+";
            _port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Only the port editor gets this handler, so only the port refuses to be emptied.
            _port.TextEdit.EditValueChanged += TextEdit_EditValueChanged;
            // Подсветка поля задачи Имя устройства.
            _deviceName.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            // Подсветка поля задачи Модель.
            _model.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            // Подсветка поля задачи Сервер.
            _server.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;

            // Storing the highlight color does not decide when it is seen; PropertyUpdated turns
            // UseBackColor on or off from the bound property's IsChanged flag.
            _host.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            _port.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            _username.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
            _isIncrement.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
        }

        /// <summary> Модель представления параметров устройств. </summary>
        public DeviceParametersViewModel DeviceParametersViewModel { get { return (DeviceParametersViewModel)ViewModel; } }

        /// <summary> Bind view model. </summary>
        protected override void BindViewModel()
        {
            // Both dialog buttons run view model commands instead of click handlers, so the view
            // itself holds no apply or cancel logic.
            ControlBindings.AddCommandBinding(_applyButton, DeviceParametersViewModel.ApplyCommand, BindingOptions.DisableDuringBinding);
            ControlBindings.AddCommandBinding(_cancelButton, DeviceParametersViewModel.CancelCommand, BindingOptions.DisableDuringBinding);
            // Имя устройства
            ControlBindings.AddBinding(_deviceName.TextEdit,
                x => x.EditValue,
                DeviceParametersViewModel.DeviceNameProperty,
                x => x.Value);
            // Модель устройства
            ControlBindings.AddBinding(_model.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                DeviceParametersViewModel.ModelProperty,
                x => x.Text);
            // The model editor is bound twice to the same property, once for its text and once for
            // its icon.
            ControlBindings.AddBinding(_model.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                DeviceParametersViewModel.ModelProperty,
                x => x.Image);
            // The designer makes the model editor read-only, so this button's ChangeModelCommand
            // is the only way the user picks a model; the server editor at the matching lines
            // works the same way.
            ControlBindings.AddCommandBinding(_model.CscIconTextEditButton.SimpleButton, DeviceParametersViewModel.ChangeModelCommand, BindingOptions.DisableDuringBinding);
            // Сетевой адрес
            ControlBindings.AddBinding(_host.TextEdit,
                x => x.EditValue,
                DeviceParametersViewModel.HostProperty,
                x => x.Value);
            // Порт
            ControlBindings.AddBinding(_port.TextEdit,
                x => x.EditValue,
                DeviceParametersViewModel.PortProperty,
                x => x.Value);
            // Имя пользователя
            ControlBindings.AddBinding(_username.TextEdit,
                x => x.EditValue,
                DeviceParametersViewModel.UsernameProperty,
                x => x.Value);
            // Это инкрементный номер
            ControlBindings.AddBinding(_isIncrement,
                x => x.EditValue,
                DeviceParametersViewModel.IsIncrementProperty,
                x => x.Value);
            // Сервер
            ControlBindings.AddBinding(_server.CscIconTextEditButton.IconTextEdit,
               x => x.EditValue,
               DeviceParametersViewModel.ServerProperty,
               x => x.Text);
            ControlBindings.AddBinding(_server.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                DeviceParametersViewModel.ServerProperty,
                x => x.Image);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, DeviceParametersViewModel.ChangeServerCommand, BindingOptions.DisableDuringBinding);

            // Each action binding watches the IsChanged flag of one view model property and passes
            // the editor and the property to PropertyUpdated. This keeps the highlight and
            // placeholder in step with the view model.
            ControlBindings.AddActionBinding(_deviceName.TextEdit,
                DeviceParametersViewModel.DeviceNameProperty,
                x => x.IsChanged,
                PropertyUpdated);
            ControlBindings.AddActionBinding(_model.CscIconTextEditButton.IconTextEdit,
                DeviceParametersViewModel.ModelProperty,
                x => x.IsChanged,
                PropertyUpdated);
            ControlBindings.AddActionBinding(_server.CscIconTextEditButton.IconTextEdit,
                DeviceParametersViewModel.ServerProperty,
                x => x.IsChanged,
                PropertyUpdated);
            ControlBindings.AddActionBinding(_host.TextEdit,
                DeviceParametersViewModel.HostProperty,
                x => x.IsChanged,
                PropertyUpdated);
            ControlBindings.AddActionBinding(_port.TextEdit,
                DeviceParametersViewModel.PortProperty,
                x => x.IsChanged,
                PropertyUpdated);
            ControlBindings.AddActionBinding(_username.TextEdit,
                DeviceParametersViewModel.UsernameProperty,
                x => x.IsChanged,
                PropertyUpdated);

            // The password check box and text are bound two-way to the value of the password
            // block, while their IsChanged flags flow one-way from the view model to the controls.
            ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, DeviceParametersViewModel.PasswordBlock, x => x.IsPasswordSet.Value);
            ControlBindings.AddOneWayBinding(_password.CheckEdit, x => x.IsChanged, DeviceParametersViewModel.PasswordBlock, x => x.IsPasswordSet.IsChanged);
            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, DeviceParametersViewModel.PasswordBlock, x => x.Password1.Value);
            ControlBindings.AddOneWayBinding(_password.TextEdit, x => x.IsChanged, DeviceParametersViewModel.PasswordBlock, x => x.Password1.IsChanged);

            // The description under the password box follows IsPasswordSet, with one text for a
            // set password and another for an unchanged one.
            ControlBindings.AddActionBinding(_password, this.DeviceParametersViewModel.PasswordBlock.IsPasswordSet, x => x.Value, (box, model) =>
            {
                box.DescriptionLabel.Text = model.ValueT ? Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword : Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged;
            });
            // The caption is assigned in code after the bindings, replacing any caption the
            // designer resources gave the box.
            _password.Caption = Resources.NetworkPageDetailView_Passwordbox_Caption_New;

            // Инкремент
            ControlBindings.AddActionBinding(_isIncrement, this.DeviceParametersViewModel.IsIncrementProperty, x => x.IsChanged, PropertyUpdated);
            // Increment and its description bind directly to view model members rather than to
            // property wrappers, so PropertyUpdated does not handle them.
            ControlBindings.AddBinding(_increment, x => x.EditValue, DeviceParametersViewModel, x => x.Increment);
            ControlBindings.AddOneWayBinding(_IncrementDescription, x => x.Text, DeviceParametersViewModel, x => x.IncrementDescription);
            
            // The negating converter disables the name field when several devices are copied
            // (IsMultiple true gives Enabled false).
            ControlBindings.AddOneWayBinding(_deviceName, x => x.Enabled, DeviceParametersViewModel, x => x.IsMultiple, x => !x);
            ControlBindings.AddOneWayBinding(_incrementTable, x => x.Enabled, DeviceParametersViewModel, x => x.IsIncrementApplicable);

            // The server row is visible only when the CentralServer feature is in the global
            // feature set.
            _server.Visible = Globals.Features.Contains(Feature.CentralServer);

            // Показывать во всплывающей подсказке ошибки заполнения полей.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = DeviceParametersViewModel, });
        }

        /// <summary> Unbind view model. </summary>
        protected override void UnbindViewModel()
        {
            // Clearing all bindings also removes the error manager registered in BindViewModel.
            ControlBindings.Clear();
        }

        private void PropertyUpdated(BaseEdit e, IProperty p)
        {
            // The highlight color set in the constructor shows only while the property differs
            // from its original value.
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // When the property has no value, the editor shows a placeholder resource text; when
            // it has one, the placeholder is blank.
            e.Properties.NullText = p.IsValue ? string.Empty : Resources.DeviceParametersView_PropertyUpdated_NullText;
        }

        private void TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            BaseEdit textEdit = (BaseEdit)sender;
            // Only an empty string is reverted. For example, if the user erases "8080", the value
            // goes back to "8080". A null EditValue fails this comparison and is left as it is.
            if(object.Equals(textEdit.EditValue, string.Empty))
                textEdit.EditValue = textEdit.OldEditValue;
        }
    }
}

/*
 * Edits the connection settings of one or several devices on a wizard page: name, model, server,
 * host, port, username, password, a secure-connection flag and an increment option. The
 * constructor limits the port to digits and sets each editor's highlight color. BindViewModel then
 * links every control to a property or command of the view model, and UnbindViewModel clears them
 * again. PropertyUpdated switches the highlight and placeholder text whenever a bound property's
 * changed state is reported.
 */
using System;
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.AggregatedProperties;
using Csc.Resources;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
	public partial class DeviceParametersView : CscXtraView
	{
		public DeviceParametersView()
		{
			InitializeComponent();
			// The RegEx mask \d+ accepts only digits, but deleting every digit can still leave an
			// empty string; TextEdit_EditValueChanged handles that case.
			_port.TextEdit.Properties.Mask.EditMask = @"\d+";
			_port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			_port.TextEdit.EditValueChanged += TextEdit_EditValueChanged;

			// These lines only set the color. It appears only after PropertyUpdated turns
			// UseBackColor on for a changed property.
			_deviceName.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_model.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_server.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_host.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_port.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_username.TextEdit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_isIncrement.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
			_secureConnection.Edit.Properties.Appearance.BackColor = UiGlobals.UpdatedFieldColor;
		}

		/// <summary>
		/// This is a direct cast, so ViewModel must be a DeviceParametersViewModel before
		/// BindViewModel reads its members.
		/// </summary>
		public DeviceParametersViewModel DeviceParametersViewModel => (DeviceParametersViewModel)ViewModel;

		protected override void BindViewModel()
		{
			// Кнопки

			ControlBindings.AddCommandBinding(
				_applyButton, DeviceParametersViewModel.ApplyCommand);

			ControlBindings.AddCommandBinding(
				_cancelButton, DeviceParametersViewModel.CancelCommand);

			// Обязательные поля

			ControlBindings.AddBinding(
				_deviceName.TextEdit, x => x.EditValue,
				DeviceParametersViewModel.DeviceNameProperty, x => x.Value);

			// Model is bound twice: the editor's text comes from ModelProperty.Text and its icon
			// from ModelProperty.Image.
			ControlBindings.AddBinding(
				_model.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
				DeviceParametersViewModel.ModelProperty, x => x.Text);

			ControlBindings.AddBinding(
				_model.CscIconTextEditButton.IconTextEdit, x => x.Image,
				DeviceParametersViewModel.ModelProperty, x => x.Image);

			// The designer makes the model box read-only, so the button's ChangeModelCommand is
			// the only way to change the model here.
			ControlBindings.AddCommandBinding(
				this._model.CscIconTextEditButton.SimpleButton, DeviceParametersViewModel.ChangeModelCommand);

			ControlBindings.AddBinding(
				this._host.TextEdit, x => x.EditValue,
				DeviceParametersViewModel.HostProperty, x => x.Value);

			ControlBindings.AddBinding(
				this._port.TextEdit, x => x.EditValue,
				DeviceParametersViewModel.PortProperty, x => x.Value);

			ControlBindings.AddBinding(
				this._username.TextEdit, x => x.EditValue,
				DeviceParametersViewModel.UsernameProperty, x => x.Value);


			ControlBindings.AddBinding(
				this._isIncrement, x => x.EditValue,
				DeviceParametersViewModel.IsIncrementProperty, x => x.Value);


			ControlBindings.AddBinding(
				this._secureConnection.Edit, x => x.EditValue,
				DeviceParametersViewModel.SecureProperty, x => x.Value);

			ControlBindings.AddBinding(
				this._server.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
				DeviceParametersViewModel.ServerProperty, x => x.Text);

			ControlBindings.AddBinding(
				this._server.CscIconTextEditButton.IconTextEdit, x => x.Image,
				DeviceParametersViewModel.ServerProperty, x => x.Image);

			ControlBindings.AddCommandBinding(
				this._server.CscIconTextEditButton.SimpleButton, DeviceParametersViewModel.ChangeServerCommand);

			// Подсвечивание обновленных полей

			ControlBindings.AddActionBinding(
				_deviceName.TextEdit, DeviceParametersViewModel.DeviceNameProperty, x => x.IsChanged,
				PropertyUpdated);

			// Each field passes its editor and its property to PropertyUpdated, keyed on that
			// property's IsChanged.
			ControlBindings.AddActionBinding(
			_model.CscIconTextEditButton.IconTextEdit, DeviceParametersViewModel.ModelProperty, x => x.IsChanged,
			PropertyUpdated);

			ControlBindings.AddActionBinding(
			_server.CscIconTextEditButton.IconTextEdit, DeviceParametersViewModel.ServerProperty, x => x.IsChanged,
			PropertyUpdated);

			ControlBindings.AddActionBinding(
				_host.TextEdit, DeviceParametersViewModel.HostProperty, x => x.IsChanged,
				PropertyUpdated);

			ControlBindings.AddActionBinding(
				this._port.TextEdit, DeviceParametersViewModel.PortProperty, x => x.IsChanged,
				PropertyUpdated);

			ControlBindings.AddActionBinding(
				this._username.TextEdit, DeviceParametersViewModel.UsernameProperty, x => x.IsChanged,
				PropertyUpdated);

			ControlBindings.AddActionBinding(
				this._secureConnection.Edit, DeviceParametersViewModel.SecureProperty, x => x.IsChanged,
				PropertyUpdated);

			// Пароль
			ControlBindings.AddBinding(
				_password.CheckEdit, x => x.EditValue,
				DeviceParametersViewModel.PasswordBlock, x => x.IsPasswordSet.Value);

			// The checkbox's changed flag only follows the view model; the checkbox never writes
			// it back.
			ControlBindings.AddOneWayBinding(
				_password.CheckEdit, x => x.IsChanged,
				DeviceParametersViewModel.PasswordBlock, x => x.IsPasswordSet.IsChanged);

			ControlBindings.AddBinding(
				_password.TextEdit, x => x.EditValue,
				DeviceParametersViewModel.PasswordBlock, x => x.Password1.Value);

			ControlBindings.AddOneWayBinding(
				_password.TextEdit, x => x.IsChanged,
				DeviceParametersViewModel.PasswordBlock, x => x.Password1.IsChanged);

			// The description shows one of two resource texts, chosen by IsPasswordSet: true gives
			// the "is set" text, false gives the "not changed" text.
			this.ControlBindings.AddActionBinding(
				_password, DeviceParametersViewModel.PasswordBlock.IsPasswordSet, x => x.Value,
				(box, model) => box.DescriptionLabel.Text = model.ValueT ? Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword : Properties.Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged);

			_password.Caption = Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_New;

			// Инкремент
			ControlBindings.AddActionBinding(
				this._isIncrement, DeviceParametersViewModel.IsIncrementProperty, x => x.IsChanged,
				PropertyUpdated);

			// Increment is bound to a plain view model member, not an IProperty, so it gets no
			// changed-field highlight.
			ControlBindings.AddBinding(
				this._increment, x => x.EditValue,
				this.DeviceParametersViewModel, x => x.Increment);

			ControlBindings.AddOneWayBinding(
				this._IncrementDescription, x => x.Text,
				this.DeviceParametersViewModel, x => x.IncrementDescription);

			// The result is inverted, so with several devices (IsMultiple true) the name box is
			// disabled.
			ControlBindings.AddOneWayBinding(
				this._deviceName, x => x.Enabled,
				this.DeviceParametersViewModel, x => x.IsMultiple, x => !x);

			// The whole increment row (checkbox, value and description) is hidden unless
			// IsIncrementApplicable is true.
			ControlBindings.AddOneWayBinding(
				this._incrementTable, x => x.Visible,
				this.DeviceParametersViewModel, x => x.IsIncrementApplicable);
			
			// This is set once when binding; a later change to Globals.Features does not update
			// it.
			_server.Visible = Globals.Features.Contains(Feature.ServerConfiguration);
			// A DxPropertyErrorManager is registered for this view, with the view model as its
			// data source.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = DeviceParametersViewModel });
		}

		protected override void UnbindViewModel()
		{
			// This removes everything that BindViewModel added to ControlBindings.
			ControlBindings.Clear();
		}

		private void PropertyUpdated(BaseEdit e, IProperty p)
		{
			// The field is tinted with UpdatedFieldColor only while its property reports a change.
			e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
			// When the property holds no value (IsValue false), the empty editor shows the
			// resource placeholder; otherwise it shows nothing.
			e.Properties.NullText = p.IsValue ? string.Empty : Properties.Resources.DeviceParametersView_PropertyUpdated_NullText;
		}

		private void TextEdit_EditValueChanged(object sender, EventArgs e)
		{
			BaseEdit baseEdit = (BaseEdit)sender;
			// Only an empty string triggers the restore; a null EditValue is not equal to
			// string.Empty and is left as it is.
			if (object.Equals(baseEdit.EditValue, string.Empty))
			{
				// For example, clearing "8080" to an empty string puts "8080" back, so the port
				// never stays blank.
				baseEdit.EditValue = baseEdit.OldEditValue;
			}
		}
	}
}

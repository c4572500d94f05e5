/*
 * A WinForms/DevExpress editing form for the parameters of one or more discovered devices: name,
 * model, server, host, port, username and password, with Apply and Cancel buttons. The constructor
 * builds the controls, restricts the port editor to digits and tints every editor. BindViewModel
 * connects each editor two-way to DeviceParametersViewModel and the buttons to its commands. It
 * also turns the view model's IsMultiple flag and Items list into enable rules, and ties each
 * aggregated property's IsChanged flag to that editor's tint and placeholder text through
 * PropertyUpdated. UnbindViewModel removes everything BindViewModel registered.
 */
namespace Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Pages.DeviceParameters
{
    using System;
    using System.Linq;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Csc.Data;
    using Garvanex.Shell.Properties;
    using Garvanex.Shell.Views.Wizards.DeviceAutoDiscovery.Grids;
    using DevExpress.Utils;

    /// <summary>
    /// View for editing the parameters of discovered devices.
    /// </summary>
    public class DeviceParametersView : CscXtraView
    {
        /// <summary>
        /// Designer component container; Dispose releases it when it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CscScrollableControl _scrollable;
        private CscTableLayoutPanel _tableLayout;
        private CscFlowLayoutPanel _commandFlowLayout;
        private CscSimpleButton _cancelButton;
        private CscSimpleButton _applyButton;
        private CscLine _botomLine;
        private CscTableLayoutPanel _innerTableLayout;
        private CscIconEditBox _server;
        private CscTextBox _deviceName;
        private CscTextBox _host;
        private CscTextBox _port;
        private CscTextBox _username;
        private CscTextBox _password;
        private CscIconEditBox _model;

        /// <summary>
        /// Initializes a new instance of the DeviceParametersView class.
        /// </summary>
        public DeviceParametersView()
        {
            // Must run first, because the editor fields used below stay null until
            // InitializeComponent creates them.
            this.InitializeComponent();

            // The regex mask \d+ admits only digit text; together with TextEdit_EditValueChanged,
            // which undoes clearing, the port field keeps a numeric value.
            _port.TextEdit.Properties.Mask.EditMask = @"\d+";
            _port.TextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            _port.TextEdit.EditValueChanged += this.TextEdit_EditValueChanged;

            // The same tint is applied to every editor, but it is drawn only while
            // Appearance.Options.UseBackColor is true, which PropertyUpdated sets from the
            // property's IsChanged flag.
            System.Drawing.Color color = System.Drawing.Color.FromArgb(213, 234, 235);
            _deviceName.TextEdit.Properties.Appearance.BackColor = color;
            _model.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = color;
            _server.CscIconTextEditButton.IconTextEdit.Properties.Appearance.BackColor = color;
            _host.TextEdit.Properties.Appearance.BackColor = color;
            _port.TextEdit.Properties.Appearance.BackColor = color;
            _username.TextEdit.Properties.Appearance.BackColor = color;
            _password.TextEdit.Properties.Appearance.BackColor = color;
        }

        /// <summary>
        /// Initializes a new instance of the DeviceParametersView class.
        /// </summary>
        /// <param name="myViewModel">My ViewModel</param>
        public DeviceParametersView(DeviceParametersViewModel myViewModel)
            : this()
        {
            // MyViewModel casts ViewModel back to DeviceParametersViewModel, so every binding in
            // BindViewModel depends on this type.
            this.ViewModel = myViewModel;
        }

        /// <summary>
        /// Gets my ViewModel.
        /// </summary>
        private DeviceParametersViewModel MyViewModel
        {
            get
            {
                // A ViewModel of another type makes this cast throw InvalidCastException; a null
                // ViewModel yields null.
                return (DeviceParametersViewModel)this.ViewModel;
            }
        }

        /// <summary>
        /// Bind the ViewModel
        /// </summary>
        protected override void BindViewModel()
        {
            this.ControlBindings.AddCommandBinding(_applyButton, this.MyViewModel.ApplyCommand);
            this.ControlBindings.AddCommandBinding(_cancelButton, this.MyViewModel.CancelCommand);

            this.ControlBindings.AddBinding(_deviceName.TextEdit, x => x.EditValue, this.MyViewModel,
                x => x.DeviceName);

            this.ControlBindings.AddBinding(_model.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                this.MyViewModel,
                x => x.ModelName);

            this.ControlBindings.AddBinding(_model.CscIconTextEditButton.IconTextEdit, x => x.Image,
                this.MyViewModel,
                x => x.ModelImage);

            this.ControlBindings.AddCommandBinding(_model.CscIconTextEditButton.SimpleButton,
                this.MyViewModel.ChangeModelCommand);

            // The model's change button is disabled when several devices are being edited at once.
            this.ControlBindings.AddOneWayBinding(_model.CscIconTextEditButton, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);

            this.ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, this.MyViewModel,
                x => x.Host);

            this.ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, this.MyViewModel,
                x => x.Port);

            this.ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, this.MyViewModel,
                x => x.Username);

            this.ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, this.MyViewModel,
                x => x.Password);

            // Re-evaluated whenever Items changes. Host, port and credentials are editable only if
            // all items are network devices, and All returns true for an empty list. The server
            // button is disabled as soon as any item is an attached device, and Any returns false
            // for an empty list, so an empty Items list enables everything.
            this.ControlBindings.AddActionBinding(this, this.MyViewModel, x => x.Items, (view, model) =>
            {
                bool attachedDevices = model.Items.All(x => x.IsNetworkDevice);
                _host.TextEdit.Enabled = attachedDevices;
                _port.TextEdit.Enabled = attachedDevices;
                _username.TextEdit.Enabled = attachedDevices;
                _password.TextEdit.Enabled = attachedDevices;
                _server.CscIconTextEditButton.Enabled = !model.Items.Any(x => x.IsAttachedDevice);
            });

            this.ControlBindings.AddBinding(_server.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                    this.MyViewModel,
                    x => x.ServerName);

            this.ControlBindings.AddBinding(_server.CscIconTextEditButton.IconTextEdit, x => x.Image,
                this.MyViewModel,
                x => x.ServerImage);

            this.ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton,
                this.MyViewModel.ChangeServerCommand);

            // Each of these action bindings pairs one editor with its aggregated property and
            // calls PropertyUpdated when that property's IsChanged flag changes, so the tint and
            // placeholder follow the property.
            this.ControlBindings.AddActionBinding(
                _deviceName.TextEdit,
                this.MyViewModel.DeviceNameProperty,
                x => x.IsChanged,
                (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
                _model.CscIconTextEditButton.IconTextEdit,
                this.MyViewModel.ModelProperty,
                x => x.IsChanged,
                (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
                _server.CscIconTextEditButton.IconTextEdit,
                this.MyViewModel.ServerProperty,
                x => x.IsChanged,
                (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
                _host.TextEdit,
                this.MyViewModel.HostProperty,
                x => x.IsChanged,
                (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
               _port.TextEdit,
               this.MyViewModel.PortProperty,
               x => x.IsChanged,
               (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
               _username.TextEdit,
               this.MyViewModel.UsernameProperty,
               x => x.IsChanged,
               (e, p) => this.PropertyUpdated(e, p));

            this.ControlBindings.AddActionBinding(
               _password.TextEdit,
               this.MyViewModel.PasswordProperty,
               x => x.IsChanged,
               (e, p) => this.PropertyUpdated(e, p));

            // When IsMultiple is true, these boxes are disabled as whole controls. Username and
            // password are not in this list, so for multiple devices their editability comes only
            // from the Items rule above.
            this.ControlBindings.AddOneWayBinding(_deviceName, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);
            this.ControlBindings.AddOneWayBinding(_model, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);
            this.ControlBindings.AddOneWayBinding(_host, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);
            this.ControlBindings.AddOneWayBinding(_port, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);
            this.ControlBindings.AddOneWayBinding(_server, x => x.Enabled, this.MyViewModel,
                x => x.IsMultiple, x => !x);
            // Visibility is taken from the feature set once, each time the view model is bound,
            // not through a binding.
            _server.Visible = Globals.Features.Contains(Feature.AttachDeviceFromOtherServer);

            // Registered into ControlBindings next to the bindings, with the view model as its
            // data source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = this.MyViewModel,
            });
        }

        /// <summary>
        /// Called by the framework when binding is updated.
        /// </summary>
        /// <param name="e">Editor</param>
        /// <param name="p">Property</param>
        private void PropertyUpdated(DevExpress.XtraEditors.BaseEdit e, Csc.Infrastructure.Bindings.AggregatedProperties.IProperty p)
        {
            // With IsChanged false, the editor falls back to its default background, so only
            // changed fields show the tint.
            e.Properties.Appearance.Options.UseBackColor = p.IsChanged;
            // When IsValue is false, an empty editor shows the "multiple values" resource text as
            // its placeholder; otherwise the placeholder is blank.
            e.Properties.NullText = p.IsValue ? string.Empty : Resources.DeviceParametersView_PropertyUpdated_MultipleValues;
        }

        /// <summary>
        /// Called by framework when port textbox is updated.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event arguments</param>
        private void TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The cast assumes a BaseEdit sender; the constructor attaches this handler only to
            // the port editor.
            DevExpress.XtraEditors.BaseEdit editor = (DevExpress.XtraEditors.BaseEdit)sender;
            // Clearing the field restores the previous value. For example, deleting "8080" down to
            // "" puts "8080" back, so the port cannot be left empty by editing.
            if (object.Equals(editor.EditValue, string.Empty))
            {
                editor.EditValue = editor.OldEditValue;
            }
        }

        /// <summary>
        /// Unbind view model
        /// </summary>
        protected override void UnbindViewModel()
        {
            // Clearing ControlBindings drops every binding, command binding and action binding
            // added in BindViewModel, so the editors stop following the old view model.
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released
            // through base.Dispose as members of the Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceParametersView));
            this._scrollable = new CscScrollableControl();
            this._innerTableLayout = new CscTableLayoutPanel();
            this._server = new CscIconEditBox();
            this._deviceName = new CscTextBox();
            this._host = new CscTextBox();
            this._port = new CscTextBox();
            this._username = new CscTextBox();
            this._password = new CscTextBox();
            this._model = new CscIconEditBox();
            this._tableLayout = new CscTableLayoutPanel();
            this._commandFlowLayout = new CscFlowLayoutPanel();
            this._applyButton = new CscSimpleButton();
            this._cancelButton = new CscSimpleButton();
            this._botomLine = new CscLine();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            //
            // _scrollable
            //
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.TabStop = false;
            //
            // _innerTableLayout
            //
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._server, 0, 6);
            this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
            this._innerTableLayout.Controls.Add(this._host, 0, 2);
            this._innerTableLayout.Controls.Add(this._port, 0, 3);
            this._innerTableLayout.Controls.Add(this._username, 0, 4);
            this._innerTableLayout.Controls.Add(this._password, 0, 5);
            this._innerTableLayout.Controls.Add(this._model, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";
            //
            // _server
            //
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            //
            // _deviceName
            //
            resources.ApplyResources(this._deviceName, "_deviceName");
            this._deviceName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceName.Name = "_deviceName";
            //
            // _host
            //
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._host.Name = "_host";
            //
            // _port
            //
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._port.Name = "_port";
            //
            // _username
            //
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._username.Name = "_username";
            //
            // _password
            //
            resources.ApplyResources(this._password, "_password");
            this._password.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._password.Name = "_password";
            //
            // _model
            //
            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IsButtonVisible = true;
            this._model.Name = "_model";
            //
            // _tableLayout
            //
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
            this._tableLayout.Controls.Add(this._botomLine, 0, 1);
            this._tableLayout.Controls.Add(this._scrollable, 0, 0);
            this._tableLayout.Name = "_tableLayout";
            //
            // _commandFlowLayout
            //
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.CommandFlowLayout;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            //
            // _applyButton
            //
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _cancelButton
            //
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _botomLine
            //
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // DeviceParametersView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayout);
            this.Name = "DeviceParametersView";
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

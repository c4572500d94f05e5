/*
 * Edits a device's network connection settings (host, port, username, secure flag, password and
 * its confirmation) and offers three device actions as buttons. The constructor builds the
 * controls first, then subscribes to ViewModelBinding; the handler wires every control to a
 * NetworkPageDetailViewModel through ControlBindings. These are value bindings, action bindings
 * that rerun a lambda when a model property changes, and command bindings for the buttons. The
 * handler finishes by registering an error manager over the same view model, so the controls must
 * exist before the binding event fires.
 */
using System;
using System.Text;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Device
{
   /// <summary>
   /// Network Page Detail View refers to the Detail View of the Network Page. It contains the settings that the users can change, such as Host, Port, Username, Password and Use Secure Connection. Also, Ping and Onvif 
   /// </summary>
   public partial class NetworkPageDetailView : Csc.Views.DetailView
   {
      #region Constructors (1) 

      /// <summary>
      /// Constructor for Network Page Detail View. It calls InitializeComponent(), that contains the components initialization and load, and adds the event handler OnViewModelBinding to the view Model.
      /// </summary>
      public NetworkPageDetailView()
      {
         InitializeComponent();
         // Binding is deferred to this handler because it reads ViewModel, which the constructor
         // does not use.
         ViewModelBinding += OnViewModelBinding;
      }

      #endregion Constructors 

      #region Event handlers (1) 

      /// <summary>
      /// Event Handler for View Model Binding. It injects the data of the network page (Host, Port, Username, Password and whether it uses secure connection and has password passed) to their respective visual element in the application, such as the entries for Host and Port. It also sets the visibility of Username and the description and caption of the password box.
      /// </summary>
      /// <param name="sender">The element that sent the event</param>
      /// <param name="e">Event received to trigger the binding</param>
      private void OnViewModelBinding(object sender, EventArgs e)
      {
         // A hard cast, so it throws if ViewModel is any other type.
         NetworkPageDetailViewModel viewModel = (NetworkPageDetailViewModel)ViewModel;

         ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Host);
         ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);
         ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, viewModel, x => x.Username);
         ControlBindings.AddBinding(_username, x => x.Visible, viewModel, x => x.IsUsernameVisible);
         // The field is declared as CscCheckBox, so it is cast to DetailedCheckbox to reach
         // CheckEdit; this throws if the control does not derive from that type.
         ControlBindings.AddBinding(((Garvanex.Controls.BaseUserControls.DetailedCheckbox)_secure).CheckEdit, x => x.EditValue, viewModel, x => x.IsSecure );
         ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, viewModel, x => x.IsSetPassword);

         // Reruns whenever IsNew changes, making the password checkbox read-only while IsNew is
         // true.
         ControlBindings.AddActionBinding(_password.CheckEdit, viewModel, x => x.IsNew, (edit, model) =>
         {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)edit.Properties).ReadOnly = model.IsNew;
         });
         ControlBindings.AddActionBinding(_password, viewModel, x => x.IsSetPassword, (box, model) =>
         {
            // IsSetPassword is tested before IsNew. For example, IsSetPassword false and IsNew
            // true gives the new-password text, and both false gives the not-changed text.
            box.DescriptionLabel.Text = model.IsSetPassword ? Garvanex.Shell.Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword
               : model.IsNew ? Garvanex.Shell.Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword
               : Garvanex.Shell.Properties.Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged;
         });

         // Set once from IsNew when binding happens, so a later change to IsNew does not update
         // this caption.
         _password.Caption = viewModel.IsNew ? Garvanex.Shell.Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_Set : Garvanex.Shell.Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_New;
         ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, viewModel, x => x.Password);
         ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, viewModel, x => x.Password2);

         // Unlike the ONVIF button, which gets both VisibleOnly and EnabledOnly, this button and
         // the ping button only get EnabledOnly.
         ControlBindings.AddCommandBinding(_openDeviceInBrowser, viewModel.OpenDeviceInBrowserCommand, BindingOptions.EnabledOnly);
         ControlBindings.AddCommandBinding(_pingDevice, viewModel.PingDeviceCommand, BindingOptions.EnabledOnly);
         ControlBindings.AddActionBinding(_pingDevice, viewModel, x => x.IsPingingDevice, (c, m) =>
         {
            // Shows the loading image while a ping is running and clears it when IsPingingDevice
            // turns false.
            c.Image = m.IsPingingDevice ? Garvanex.Controls.UiGlobals.LoadingImage16 : null;
         });
         ControlBindings.AddCommandBinding(_onvifDeviceNetworkConfiguration, viewModel, x => x.OnvifDeviceNetworkSettingsCommand, BindingOptions.VisibleOnly, BindingOptions.EnabledOnly);

         // Registered after all the bindings, with the same view model as its data source.
         ControlBindings.Register(new DxPropertyErrorManager(this)
         {
            DataSource = viewModel,
         });
      }      

      #endregion Event handlers 
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Owned components are released only on the explicit dispose path, not from a finalizer.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPageDetailView));
         this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
         this._buttonsFlowPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
         this._openDeviceInBrowser = new Garvanex.Controls.Controls.CscSimpleButton();
         this._pingDevice = new Garvanex.Controls.Controls.CscSimpleButton();
         this._onvifDeviceNetworkConfiguration = new Garvanex.Controls.Controls.CscSimpleButton();
         this._host = new Garvanex.Controls.UserControls.CscTextBox();
         this._port = new Garvanex.Controls.UserControls.CscTextBox();
         this._username = new Garvanex.Controls.UserControls.CscTextBox();
         this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
         this._secure = new Garvanex.Controls.UserControls.CscCheckBox();
         this._table.SuspendLayout();
         this._buttonsFlowPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._secure.CheckEditProperties)).BeginInit();
         this.SuspendLayout();
         // 
         // _table
         // 
         resources.ApplyResources(this._table, "_table");
         this._table.Controls.Add(this._buttonsFlowPanel, 0, 5);
         this._table.Controls.Add(this._host, 0, 0);
         this._table.Controls.Add(this._port, 0, 1);
         this._table.Controls.Add(this._username, 0, 3);
         this._table.Controls.Add(this._password, 0, 4);
         this._table.Controls.Add(this._secure, 0, 2);
         this._table.LineColor = System.Drawing.Color.Empty;
         this._table.LineWidth = 0F;
         this._table.Name = "_table";
         // 
         // _buttonsFlowPanel
         // 
         resources.ApplyResources(this._buttonsFlowPanel, "_buttonsFlowPanel");
         this._buttonsFlowPanel.Controls.Add(this._openDeviceInBrowser);
         this._buttonsFlowPanel.Controls.Add(this._pingDevice);
         this._buttonsFlowPanel.Controls.Add(this._onvifDeviceNetworkConfiguration);
         this._buttonsFlowPanel.Name = "_buttonsFlowPanel";
         // 
         // _openDeviceInBrowser
         // 
         resources.ApplyResources(this._openDeviceInBrowser, "_openDeviceInBrowser");
         this._openDeviceInBrowser.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutSimpleButton;
         this._openDeviceInBrowser.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonProperties2DefaultStyle;
         this._openDeviceInBrowser.Name = "_openDeviceInBrowser";
         this._openDeviceInBrowser.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         // 
         // _pingDevice
         // 
         resources.ApplyResources(this._pingDevice, "_pingDevice");
         this._pingDevice.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutSimpleButton;
         this._pingDevice.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonProperties2DefaultStyle;
         this._pingDevice.ImageSize = new System.Drawing.Size(16, 16);
         this._pingDevice.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this._pingDevice.Name = "_pingDevice";
         this._pingDevice.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         // 
         // _onvifDeviceNetworkConfiguration
         // 
         resources.ApplyResources(this._onvifDeviceNetworkConfiguration, "_onvifDeviceNetworkConfiguration");
         this._onvifDeviceNetworkConfiguration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutSimpleButton;
         this._onvifDeviceNetworkConfiguration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButtonProperties2DefaultStyle;
         this._onvifDeviceNetworkConfiguration.ImageSize = new System.Drawing.Size(16, 16);
         this._onvifDeviceNetworkConfiguration.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
         this._onvifDeviceNetworkConfiguration.Name = "_onvifDeviceNetworkConfiguration";
         this._onvifDeviceNetworkConfiguration.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         // 
         // _host
         // 
         resources.ApplyResources(this._host, "_host");
         this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
         this._host.Name = "_host";
         // 
         // _port
         // 
         resources.ApplyResources(this._port, "_port");
         this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
         this._port.Name = "_port";
         // 
         // _username
         // 
         resources.ApplyResources(this._username, "_username");
         this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
         this._username.Name = "_username";
         // 
         // _password
         // 
         resources.ApplyResources(this._password, "_password");
         this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
         this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
         this._password.IsDescriptionVisible = true;
         this._password.IsPanelAutoDisabled = false;
         this._password.IsReenterPasswordEnabled = false;
         this._password.Name = "_password";
         // 
         // _secure
         // 
         this._secure.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_secure.Appearance.BackColor")));
         this._secure.Appearance.Options.UseBackColor = true;
         resources.ApplyResources(this._secure, "_secure");
         this._secure.Checked = false;
         // 
         // 
         // 
         this._secure.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_secure.CheckEditProperties.AutoHeight")));
         this._secure.CheckEditProperties.AutoWidth = true;
         this._secure.CheckEditProperties.Caption = resources.GetString("_secure.CheckEditProperties.Caption");
         this._secure.CheckEditProperties.FullFocusRect = true;
         this._secure.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
         this._secure.IsDescriptionVisible = true;
         this._secure.Name = "_secure";
         // 
         // NetworkPageDetailView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this._table);
         this.Name = "NetworkPageDetailView";
         this._table.ResumeLayout(false);
         this._table.PerformLayout();
         this._buttonsFlowPanel.ResumeLayout(false);
         this._buttonsFlowPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._secure.CheckEditProperties)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion


      private System.ComponentModel.IContainer components;
      /// <summary>
      /// Single-column grid with rows ordered host 0, port 1, secure 2, username 3, password 4 and
      /// the button panel 5.
      /// </summary>
      private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
      private Garvanex.Controls.UserControls.CscTextBox _host;
      private Garvanex.Controls.UserControls.CscTextBox _port;
      private Garvanex.Controls.UserControls.CscTextBox _username;
      /// <summary>
      /// Checkbox, password and confirmation fields in one control; the checkbox is bound to
      /// IsSetPassword and the two text fields to Password and Password2.
      /// </summary>
      private Garvanex.Controls.UserControls.CscCheckedPasswordBox2 _password;
      private Garvanex.Controls.UserControls.CscCheckBox _secure;
      private CscFlowLayoutPanel _buttonsFlowPanel;
      private Garvanex.Controls.Controls.CscSimpleButton _pingDevice;
      private Garvanex.Controls.Controls.CscSimpleButton _onvifDeviceNetworkConfiguration;
      private Garvanex.Controls.Controls.CscSimpleButton _openDeviceInBrowser;

   }
}

/*
 * A WinForms detail page, built on DevExpress editors, for editing the settings of a known OAuth2
 * authentication provider. The constructor creates the controls, fills the provider-type and
 * grant-type lookups from their enums, sets the token-lifetime mask and prepares the scope token
 * editor. When a KnownAuthProviderDetailViewModel is attached, OnViewModelBinding ties each editor
 * to a view model property, binds the auto-configure button to a command and registers an error
 * manager. Scope tokens must have a non-blank description, and the openid token cannot be removed.
 */
namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Garvanex.Controls.BaseUserControls;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Csc.Infrastructure.Extensions;
    using static CentralServer.OAuth2AuthProvider;
    using DevExpress.XtraEditors;
    using Garvanex.Controls.Helpers.StyleControllers;
    using System;
    using DevExpress.Utils;

    /// <summary>
    /// uiView for Known Auth Provider Details
    /// </summary>
    public class KnownAuthProviderDetailPageView : DetailPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KnownAuthProviderDetailPageView"/> class.
        /// </summary>
        public KnownAuthProviderDetailPageView()
        {
            // Must run first, because every following line reads controls that InitializeComponent
            // creates; any of them would otherwise be null.
            this.InitializeComponent();
            // The base page uses this type for its view model, and OnViewModelBinding relies on it
            // when it casts ViewModel.
            this.ViewModelType = typeof(KnownAuthProviderDetailViewModel);
            // Bindings are deferred to this handler because no view model exists yet while the
            // constructor runs.
            this.ViewModelBinding += this.OnViewModelBinding;

            // Both lookups get the same shared appearance and lookup-entry formatting before their
            // data sources are assigned.
            LookupHelpers.DefaultUi(_providerType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_providerType.LookUpEdit.Properties);
            LookupHelpers.DefaultUi(_grantType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_grantType.LookUpEdit.Properties);


            // The choices are every value of the enum, shown with the enum display-name formatter,
            // so adding an enum member adds a choice with no change here.
            _providerType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<ProviderTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            _grantType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<GrantTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            // Replaces the mask loaded from resources in InitializeComponent; the day abbreviation
            // is quoted so it shows as literal text, e.g. one day, two hours and thirty minutes
            // displays as 01, the abbreviation, then 02:30:00.
            this._tokenExpirationTime.Properties.Mask.EditMask = "dd\"" + FormatterCollection.TimeSpanFormatDayAbbreviation + "\"HH:mm:ss";

            // token adapter
            this._scope.Properties.DropDownShowMode = DevExpress.XtraEditors.TokenEditDropDownShowMode.Outlook;
            // Three suggested scopes are preloaded; openid is also the one that
            // Properties_TokenRemoving refuses to remove.
            this._scope.Properties.Tokens.AddToken("openid");
            this._scope.Properties.Tokens.AddToken("profile");
            this._scope.Properties.Tokens.AddToken("email");
            // Manual mode lets the user type tokens that are not in the list; each typed token
            // goes through Properties_ValidateToken.
            this._scope.Properties.EditMode = DevExpress.XtraEditors.TokenEditMode.Manual;
            // With a space separator the bound Scope value is the tokens joined by spaces, e.g.
            // "openid profile email".
            this._scope.Properties.EditValueSeparatorChar = ' ';
            this._scope.Properties.TokenPopulateMode = DevExpress.XtraEditors.TokenEditTokenPopupateMode.Auto;
            // Both handlers stay subscribed for the life of the control; they are not removed in
            // Dispose.
            this._scope.Properties.ValidateToken += new DevExpress.XtraEditors.TokenEditValidateTokenEventHandler(this.Properties_ValidateToken);
            this._scope.Properties.TokenRemoving += new TokenEditTokenRemovingEventHandler(this.Properties_TokenRemoving);
        }

        /// <summary>
        /// The components container
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The scrollable container control
        /// </summary>
        private CscScrollableControl _container;

        /// <summary>
        /// The layout table control
        /// </summary>
        protected CscTableLayoutPanel _table;

        /// <summary>
        /// The token expiration time wrapper control
        /// </summary>
        protected CscWrapper _tokenExpirationTimeWrapper;

        /// <summary>
        /// The auto configure button
        /// </summary>
        protected CscSimpleButton _autoConfigure;

        /// <summary>
        /// The grant Type control
        /// </summary>
        protected CscLookupEditBox2 _grantType;

        /// <summary>
        /// The client id control
        /// </summary>
        protected CscTextBox _clientId;

        /// <summary>
        /// The client secret control
        /// </summary>
        protected CscTextBox _clientSecret;

        /// <summary>
        /// The auth Url control
        /// </summary>
        protected CscTextBox _authUrl;

        /// <summary>
        /// The provider Type control
        /// </summary>
        protected CscLookupEditBox2 _providerType;

        /// <summary>
        /// The enabled Control
        /// </summary>
        protected CscCheckBox _enabled;

        /// <summary>
        /// The access token url control
        /// </summary>
        protected CscTextBox _accessTokenUrl;

        /// <summary>
        /// The token expiration time control
        /// </summary>
        private CscTimeSpanEdit _tokenExpirationTime;

        /// <summary>
        /// The title control
        /// </summary>
        protected CscTextBox _title;

        /// <summary>
        /// The Local Callback uri with Dynamic port  control
        /// </summary>
        protected CscCheckBox _loopbackInterfaceRedirection;

        /// <summary>
        /// The scope control
        /// </summary>
        private CscTokenEdit _scope;

        /// <summary>
        /// The scope wrapper control
        /// </summary>
        protected EditorWrapper _scopeWrapper;

        /// <summary>
        /// The callback uri control
        /// </summary>
        private CscTextBox _callbackUrl;

        /// <summary>
        /// Called when the view model is bound
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of another type has been attached.
            var viewModel = (KnownAuthProviderDetailViewModel)this.ViewModel;

            // Add bindings here
            this.ControlBindings.AddBinding(this._title.Edit, x => x.EditValue, viewModel, x => x.Title);
            // Check boxes, lookups and text boxes are bound through their inner Edit, whose
            // EditValue carries the value.
            this.ControlBindings.AddBinding(this._enabled.Edit, x => x.EditValue, viewModel, x => x.Enabled);
            this.ControlBindings.AddBinding(this._providerType.Edit, x => x.EditValue, viewModel, x => x.ProviderType);
            this.ControlBindings.AddBinding(this._grantType.Edit, x => x.EditValue, viewModel, x => x.GrantType);
            this.ControlBindings.AddBinding(this._clientId.Edit, x => x.EditValue, viewModel, x => x.ClientId);
            this.ControlBindings.AddBinding(this._clientSecret.Edit, x => x.EditValue, viewModel, x => x.ClientSecret);
            // _scope and _tokenExpirationTime are editors themselves, so their own EditValue is
            // bound; Scope receives the space-separated string.
            this.ControlBindings.AddBinding(this._scope, x => x.EditValue, viewModel, x => x.Scope);
            this.ControlBindings.AddBinding(this._loopbackInterfaceRedirection.Edit, x => x.EditValue, viewModel, x => x.LocalCallbackWithDynamicPort);
            this.ControlBindings.AddBinding(this._authUrl.Edit, x => x.EditValue, viewModel, x => x.AuthUrl);
            this.ControlBindings.AddBinding(this._accessTokenUrl.Edit, x => x.EditValue, viewModel, x => x.AccessTokenUrl);
            this.ControlBindings.AddBinding(this._callbackUrl.Edit, x => x.EditValue, viewModel, x => x.CallbackUrl);
            this.ControlBindings.AddBinding(this._tokenExpirationTime, x => x.EditValue, viewModel, x => x.TokenExpirationTime);

            // Clicking the button runs the view model's configuration command, which can also
            // control whether the button is enabled, depending on the binding helper.
            this.ControlBindings.AddCommandBinding(this._autoConfigure, viewModel.GetConfigurationCommand);
    
            // validation bindings
            viewModel.FieldNames["Title"] = ((DetailedLabel)this._title).Caption;
            // The error manager reads errors from the same view model; the Title entry set just
            // above lets messages use the caption that appears on screen.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        /// <summary>
        /// Control Token Validation
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event args.</param>
        private void Properties_ValidateToken(object sender, DevExpress.XtraEditors.TokenEditValidateTokenEventArgs e)
        {
            // Empty or whitespace-only tokens are rejected, so extra spaces cannot produce blank
            // scopes.
            e.IsValid = !string.IsNullOrWhiteSpace(e.Description);
        }

        /// <summary>
        /// Configure Token removing event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void Properties_TokenRemoving(object sender, TokenEditTokenRemovingEventArgs e)
        {
            // The comparison is exact and case-sensitive, so only a token described as "openid" in
            // lower case is protected.
            if (e.Token.Description == "openid")
            {
                // Cancelling keeps the token in the editor, so openid always stays in the bound
                // Scope once present.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose; on the finalizer path,
            // where disposing is false, they are left alone.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base class disposes the controls and header in every case, so this call must not
            // be skipped.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KnownAuthProviderDetailPageView));
            this._tokenExpirationTimeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._tokenExpirationTime = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._callbackUrl = new Garvanex.Controls.UserControls.CscTextBox();
            this._accessTokenUrl = new Garvanex.Controls.UserControls.CscTextBox();
            this._authUrl = new Garvanex.Controls.UserControls.CscTextBox();
            this._clientSecret = new Garvanex.Controls.UserControls.CscTextBox();
            this._clientId = new Garvanex.Controls.UserControls.CscTextBox();
            this._grantType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._providerType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._loopbackInterfaceRedirection = new Garvanex.Controls.UserControls.CscCheckBox();
            this._scopeWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._scope = new Garvanex.Controls.Controls.CscTokenEdit();
            this._autoConfigure = new Garvanex.Controls.Controls.CscSimpleButton();
            this._tokenExpirationTimeWrapper.Panel.SuspendLayout();
            this._tokenExpirationTimeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenExpirationTime.Properties)).BeginInit();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._callbackUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessTokenUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._authUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientSecret.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._grantType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._providerType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._loopbackInterfaceRedirection.CheckEditProperties)).BeginInit();
            this._scopeWrapper.Panel.SuspendLayout();
            this._scopeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._scope.Properties)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this._tokenExpirationTimeWrapper, "_tokenExpirationTimeWrapper");
            this._tokenExpirationTimeWrapper.Name = "_tokenExpirationTimeWrapper";
            // 
            // _tokenExpirationTimeWrapper.Panel
            // 
            resources.ApplyResources(this._tokenExpirationTimeWrapper.Panel, "_tokenExpirationTimeWrapper.Panel");
            this._tokenExpirationTimeWrapper.Panel.Controls.Add(this._tokenExpirationTime);
            this._tokenExpirationTimeWrapper.Panel.Name = "Panel";
            this._tokenExpirationTimeWrapper.PanelDockStyle = null;
            // 
            // _tokenExpirationTime
            // 
            this._tokenExpirationTime.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Main;
            this._tokenExpirationTime.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MainControl;
            resources.ApplyResources(this._tokenExpirationTime, "_tokenExpirationTime");
            this._tokenExpirationTime.Name = "_tokenExpirationTime";
            this._tokenExpirationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._tokenExpirationTime.Properties.Mask.EditMask = resources.GetString("_tokenExpirationTime.Properties.Mask.EditMask");
            this._tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this._tokenExpirationTime.Properties.ValidateImmediately = true;
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._tokenExpirationTimeWrapper, 0, 12);
            this._table.Controls.Add(this._callbackUrl, 0, 10);
            this._table.Controls.Add(this._accessTokenUrl, 0, 9);
            this._table.Controls.Add(this._authUrl, 0, 8);
            this._table.Controls.Add(this._clientSecret, 0, 6);
            this._table.Controls.Add(this._clientId, 0, 5);
            this._table.Controls.Add(this._grantType, 0, 4);
            this._table.Controls.Add(this._providerType, 0, 2);
            this._table.Controls.Add(this._enabled, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._loopbackInterfaceRedirection, 0, 11);
            this._table.Controls.Add(this._scopeWrapper, 0, 7);
            this._table.Controls.Add(this._autoConfigure, 0, 3);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _callbackUrl
            // 
            resources.ApplyResources(this._callbackUrl, "_callbackUrl");
            this._callbackUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._callbackUrl.Name = "_callbackUrl";
            // 
            // _accessTokenUrl
            // 
            resources.ApplyResources(this._accessTokenUrl, "_accessTokenUrl");
            this._accessTokenUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._accessTokenUrl.Name = "_accessTokenUrl";
            // 
            // _authUrl
            // 
            resources.ApplyResources(this._authUrl, "_authUrl");
            this._authUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._authUrl.Name = "_authUrl";
            // 
            // _clientSecret
            // 
            resources.ApplyResources(this._clientSecret, "_clientSecret");
            this._clientSecret.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientSecret.Name = "_clientSecret";
            // 
            // _clientId
            // 
            resources.ApplyResources(this._clientId, "_clientId");
            this._clientId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientId.Name = "_clientId";
            // 
            // _grantType
            // 
            resources.ApplyResources(this._grantType, "_grantType");
            this._grantType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._grantType.LookUpEditProperties.AllowFocused = false;
            this._grantType.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_grantType.LookUpEditProperties.Buttons"))))});
            this._grantType.Name = "_grantType";
            // 
            // _providerType
            // 
            resources.ApplyResources(this._providerType, "_providerType");
            this._providerType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._providerType.LookUpEditProperties.AllowFocused = false;
            this._providerType.LookUpEditProperties.ReadOnly = true;
            this._providerType.Name = "_providerType";
            // 
            // _enabled
            // 
            this._enabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enabled.Appearance.BackColor")));
            this._enabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enabled.CheckEditProperties.AutoHeight")));
            this._enabled.CheckEditProperties.AutoWidth = true;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckEditProperties.FullFocusRect = true;
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3D)));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _loopbackInterfaceRedirection
            // 
            this._loopbackInterfaceRedirection.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_loopbackInterfaceRedirection.Appearance.BackColor")));
            this._loopbackInterfaceRedirection.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._loopbackInterfaceRedirection, "_loopbackInterfaceRedirection");
            this._loopbackInterfaceRedirection.Checked = false;
            this._loopbackInterfaceRedirection.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_loopbackInterfaceRedirection.CheckEditProperties.AutoHeight")));
            this._loopbackInterfaceRedirection.CheckEditProperties.AutoWidth = true;
            this._loopbackInterfaceRedirection.CheckEditProperties.Caption = resources.GetString("_loopbackInterfaceRedirection.CheckEditProperties.Caption");
            this._loopbackInterfaceRedirection.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            this._loopbackInterfaceRedirection.CheckEditProperties.FullFocusRect = true;
            this._loopbackInterfaceRedirection.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((DevExpress.XtraEditors.Controls.CheckStyles.UserDefined | DevExpress.XtraEditors.Controls.CheckStyles.Radio) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Standard) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3D)));
            this._loopbackInterfaceRedirection.IsDescriptionVisible = true;
            this._loopbackInterfaceRedirection.Name = "_loopbackInterfaceRedirection";
            // 
            // _scopeWrapper
            // 
            resources.ApplyResources(this._scopeWrapper, "_scopeWrapper");
            this._scopeWrapper.Name = "_scopeWrapper";
            // 
            // _scopeWrapper.Panel
            // 
            this._scopeWrapper.Panel.Controls.Add(this._scope);
            // 
            // _scope
            // 
            this._scope.AutoHeight = true;
            this._scope.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
            this._scope.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MainControl;
            resources.ApplyResources(this._scope, "_scope");
            this._scope.Name = "_scope";
            this._scope.Properties.EditValueSeparatorChar = ' ';
            this._scope.Properties.PopupFilterMode = DevExpress.XtraEditors.TokenEditPopupFilterMode.StartsWith;
            this._scope.Properties.SeparatorArray = new string[] {
        " "};
            this._scope.Properties.TokenPopulateMode = DevExpress.XtraEditors.TokenEditTokenPopupateMode.Auto;
            // 
            // _autoConfigure
            // 
            resources.ApplyResources(this._autoConfigure, "_autoConfigure");
            this._autoConfigure.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Save;
            this._autoConfigure.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Save;
            this._autoConfigure.Name = "_autoConfigure";
            this._autoConfigure.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // KnownAuthProviderDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "KnownAuthProviderDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._tokenExpirationTimeWrapper.Panel.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tokenExpirationTime.Properties)).EndInit();
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._callbackUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessTokenUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._authUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientSecret.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._clientId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._grantType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._providerType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._loopbackInterfaceRedirection.CheckEditProperties)).EndInit();
            this._scopeWrapper.Panel.ResumeLayout(false);
            this._scopeWrapper.ResumeLayout(false);
            this._scopeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._scope.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

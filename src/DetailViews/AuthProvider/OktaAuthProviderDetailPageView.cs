/*
 * A WinForms detail page with DevExpress editors for an OAuth2 auth provider's settings.
 * InitializeComponent builds a scrollable table of editors. The constructor fills the two lookup
 * lists, sets the time-span mask and configures the scope token editor. When the base raises
 * ViewModelBinding, each editor is bound to a property of OktaAuthProviderDetailViewModel, and the
 * auto-configure button is bound to that view model's command. The scope editor handlers keep
 * "openid" in the list and reject blank tokens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static CentralServer.OAuth2AuthProvider;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Extensions;
using DevExpress.XtraEditors;
using System.ComponentModel;
using Garvanex.Controls.BaseUserControls;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    public class OktaAuthProviderDetailPageView : DetailPageView
    {
        #region DevExpress InitializeComponent updated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the designer container's components only when disposing is true, then always
        /// defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout is suspended and property objects are put in BeginInit before resource settings
        /// are applied, then resumed in matching order. Editors go into column 0 of _table at rows
        /// 0 to 12, so _autoConfigure sits in row 3 between provider type and grant type.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OktaAuthProviderDetailPageView));
            _tokenExpirationTimeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            _tokenExpirationTime = new Garvanex.Controls.Controls.CscTimeSpanEdit();
            _container = new Garvanex.Controls.Controls.CscScrollableControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _callbackUrl = new Garvanex.Controls.UserControls.CscTextBox();
            _accessTokenUrl = new Garvanex.Controls.UserControls.CscTextBox();
            _authUrl = new Garvanex.Controls.UserControls.CscTextBox();
            _clientSecret = new Garvanex.Controls.UserControls.CscTextBox();
            _clientId = new Garvanex.Controls.UserControls.CscTextBox();
            _grantType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            _providerType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            _enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            _loopbackInterfaceRedirection = new Garvanex.Controls.UserControls.CscCheckBox();
            _scopeWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            _scope = new Garvanex.Controls.Controls.CscTokenEdit();
            _autoConfigure = new Garvanex.Controls.Controls.CscSimpleButton();
            _tokenExpirationTimeWrapper.Panel.SuspendLayout();
            _tokenExpirationTimeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_tokenExpirationTime.Properties)).BeginInit();
            _container.Panel.SuspendLayout();
            _container.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_callbackUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_accessTokenUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_authUrl.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_clientSecret.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_clientId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_grantType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_providerType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_loopbackInterfaceRedirection.CheckEditProperties)).BeginInit();
            _scopeWrapper.Panel.SuspendLayout();
            _scopeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_scope.Properties)).BeginInit();
            SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(Header, "Header");
            // 
            // _tokenExpirationTimeWrapper
            //             
            resources.ApplyResources(_tokenExpirationTimeWrapper, "_tokenExpirationTimeWrapper");
            _tokenExpirationTimeWrapper.Name = "_tokenExpirationTimeWrapper";
            // 
            // _tokenExpirationTimeWrapper.Panel
            // 
            resources.ApplyResources(_tokenExpirationTimeWrapper.Panel, "_tokenExpirationTimeWrapper.Panel");
            _tokenExpirationTimeWrapper.Panel.Controls.Add(_tokenExpirationTime);
            _tokenExpirationTimeWrapper.Panel.Name = "Panel";
            // 
            // _tokenExpirationTimeWrapper
            // 
            this._tokenExpirationTimeWrapper.PanelDockStyle = default(System.Nullable<System.Windows.Forms.DockStyle>);
            // 
            // _tokenExpirationTime
            // 
            ((CscControlProperties)(this._tokenExpirationTime.CscControlProperties)).ControlStyle = ControlStyleKind.RightAligned;
            ((CscBaseControlProperties)(this._tokenExpirationTime.CscControlProperties)).UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(_tokenExpirationTime, "_tokenExpirationTime");
            this._tokenExpirationTime.Name = "_tokenExpirationTime";
            this._tokenExpirationTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this._tokenExpirationTime.Properties)).Mask.EditMask = ((string)(resources.GetObject("_tokenExpirationTime.Properties.Mask.EditMask")));
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)(this._tokenExpirationTime.Properties)).Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("_tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat")));
            this._tokenExpirationTime.Properties.ValidateImmediately = true;
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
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
            resources.ApplyResources(_callbackUrl, "_callbackUrl");
            this._callbackUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._callbackUrl.Name = "_callbackUrl";
            // 
            // _accessTokenUrl
            // 
            resources.ApplyResources(_accessTokenUrl, "_accessTokenUrl");
            this._accessTokenUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._accessTokenUrl.Name = "_accessTokenUrl";
            // 
            // _authUrl
            // 
            resources.ApplyResources(_authUrl, "_authUrl");
            this._authUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._authUrl.Name = "_authUrl";
            // 
            // _clientSecret
            // 
            resources.ApplyResources(_clientSecret, "_clientSecret");
            this._clientSecret.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientSecret.Name = "_clientSecret";
            // 
            // _clientId
            //             
            resources.ApplyResources(_clientId, "_clientId");
            this._clientId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._clientId.Name = "_clientId";
            // 
            // _grantType
            //             
            resources.ApplyResources(_grantType, "_grantType");
            this._grantType.EditMaximumSize = new System.Drawing.Size(380, 0);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this._grantType.LookUpEditProperties)).AllowFocused = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)(this._grantType.LookUpEditProperties)).Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_grantType.LookUpEditProperties.Buttons"))))});
            this._grantType.Name = "_grantType";
            // 
            // _providerType
            // 
            resources.ApplyResources(_providerType, "_providerType");
            this._providerType.EditMaximumSize = new System.Drawing.Size(380, 0);
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this._providerType.LookUpEditProperties)).AllowFocused = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this._providerType.LookUpEditProperties)).ReadOnly = true;
            this._providerType.Name = "_providerType";
            // 
            // _enabled
            // 
            this._enabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enabled.Appearance.BackColor")));
            this._enabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_enabled, "_enabled");
            this._enabled.Checked = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(_enabled.CheckEditProperties)).AutoHeight = ((bool)(resources.GetObject("_enabled.CheckEditProperties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_enabled.CheckEditProperties)).AutoWidth = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_enabled.CheckEditProperties)).Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_enabled.CheckEditProperties)).FullFocusRect = true;
            this._enabled.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            // 
            // _title
            //             
            resources.ApplyResources(_title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _loopbackInterfaceRedirection
            // 
            this._loopbackInterfaceRedirection.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_loopbackInterfaceRedirection.Appearance.BackColor")));
            this._loopbackInterfaceRedirection.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_loopbackInterfaceRedirection, "_loopbackInterfaceRedirection");
            this._loopbackInterfaceRedirection.Checked = false;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(_loopbackInterfaceRedirection.CheckEditProperties)).AutoHeight = ((bool)(resources.GetObject("_loopbackInterfaceRedirection.CheckEditProperties.AutoHeight")));
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_loopbackInterfaceRedirection.CheckEditProperties)).AutoWidth = true;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_loopbackInterfaceRedirection.CheckEditProperties)).Caption = resources.GetString("_loopbackInterfaceRedirection.CheckEditProperties.Caption");
            this._loopbackInterfaceRedirection.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            ((DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit)(_loopbackInterfaceRedirection.CheckEditProperties)).FullFocusRect = true;
            this._loopbackInterfaceRedirection.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._loopbackInterfaceRedirection.IsDescriptionVisible = true;
            this._loopbackInterfaceRedirection.Name = "_loopbackInterfaceRedirection";
            // 
            // _scopeWrapper
            //             
            resources.ApplyResources(_scopeWrapper, "_scopeWrapper");
            this._scopeWrapper.Name = "_scopeWrapper";
            // 
            // _scopeWrapper.Panel
            // 
            this._scopeWrapper.Panel.Controls.Add(this._scope);
            // 
            // _scope
            // 
            this._scope.AutoHeight = true;
            ((CscControlProperties)(this._scope.CscControlProperties)).ControlStyle = ControlStyleKind.MultiLine;
            ((CscControlProperties)(this._scope.CscControlProperties)).UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(this._scope, "_scope");
            this._scope.Name = "_scope";
            ((DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit)(this._scope.Properties)).EditValueSeparatorChar = ' ';
            ((DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit)(this._scope.Properties)).PopupFilterMode = DevExpress.XtraEditors.TokenEditPopupFilterMode.StartsWith;
            this._scope.Properties.SeparatorArray = new string[] {
        " "};
            ((DevExpress.XtraEditors.Repository.RepositoryItemTokenEdit)(this._scope.Properties)).TokenPopulateMode = DevExpress.XtraEditors.TokenEditTokenPopupateMode.AsYouType;
            // 
            // _autoConfigure
            // 
            resources.ApplyResources(this._autoConfigure, "_autoConfigure");
            ((CscControlProperties)(this._autoConfigure.CscControlProperties)).ControlStyle = ControlStyleKind.NonActionButton;
            ((CscControlProperties)(this._autoConfigure.CscControlProperties)).UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NonActionButton;
            this._autoConfigure.Name = "_autoConfigure";
            this._autoConfigure.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // OktaAuthProviderDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Name = "OktaAuthProviderDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._tokenExpirationTimeWrapper.Panel.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.ResumeLayout(false);
            this._tokenExpirationTimeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_tokenExpirationTime.Properties)).EndInit();
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_callbackUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_accessTokenUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_authUrl.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_clientSecret.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_clientId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_grantType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_providerType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_loopbackInterfaceRedirection.CheckEditProperties)).EndInit();
            this._scopeWrapper.Panel.ResumeLayout(false);
            this._scopeWrapper.ResumeLayout(false);
            this._scopeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_scope.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region DevExpress UI

        private CscScrollableControl _container;
        /// <summary>
        /// The protected editors are reachable from subclasses, while _container,
        /// _tokenExpirationTime, _callbackUrl and _scope stay private.
        /// </summary>
        protected CscTableLayoutPanel _table;
        protected Controls.UserControls.CscWrapper _tokenExpirationTimeWrapper;
        private Controls.Controls.CscTimeSpanEdit _tokenExpirationTime;
        private Controls.UserControls.CscTextBox _callbackUrl;
        protected Controls.UserControls.CscTextBox _accessTokenUrl;
        protected Controls.UserControls.CscTextBox _authUrl;
        protected Controls.UserControls.CscTextBox _clientSecret;
        protected Controls.UserControls.CscTextBox _clientId;
        protected Controls.UserControls.CscLookupEditBox2 _grantType;
        protected Controls.UserControls.CscLookupEditBox2 _providerType;
        protected Controls.UserControls.CscCheckBox _enabled;
        protected Controls.UserControls.CscTextBox _title;
        protected Controls.UserControls.CscCheckBox _loopbackInterfaceRedirection;
        protected EditorWrapper _scopeWrapper;
        protected Garvanex.Controls.Controls.CscSimpleButton _autoConfigure;
        private Garvanex.Controls.Controls.CscTokenEdit _scope;

        #endregion

        #region ctor

        public OktaAuthProviderDetailPageView()
        {
            // This must run first, because every later line dereferences controls that it creates.
            InitializeComponent();
            ViewModelType = typeof(OktaAuthProviderDetailViewModel);
            // Bindings are made in OnViewModelBinding when the base raises this event, not here.
            ViewModelBinding += OnViewModelBinding;

            _providerType.LookUpEdit.Properties.DefaultUi();
            _providerType.LookUpEdit.Properties.FormatForLookupEntry();

            _grantType.LookUpEdit.Properties.DefaultUi();
            _grantType.LookUpEdit.Properties.FormatForLookupEntry();

            // Fill up provider type values
            _providerType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<ProviderTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            // Fill up grant type values
            _grantType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<GrantTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            //Fill edit masks for time span controls
            this._tokenExpirationTime.Properties.Mask.EditMask = @"dd""" + FormatterCollection.TimeSpanFormatDayAbbreviation + @"""HH:mm:ss";

            // This replaces part of the scope setup from InitializeComponent. It offers openid,
            // profile and email in the drop-down and keeps the value as one space-separated
            // string, so choosing openid and email gives "openid email".
            _scope.Properties.DropDownShowMode = TokenEditDropDownShowMode.Outlook;
            _scope.Properties.Tokens.AddToken("openid");
            _scope.Properties.Tokens.AddToken("profile");
            _scope.Properties.Tokens.AddToken("email");
            _scope.Properties.EditMode = TokenEditMode.TokenList;
            _scope.Properties.EditValueSeparatorChar = ' ';
            _scope.Properties.TokenPopulateMode = TokenEditTokenPopupateMode.AsYouType;
            _scope.Properties.ValidateToken += Properties_ValidateToken;
            _scope.Properties.TokenRemoving += Properties_TokenRemoving;
        }

        #endregion

        #region methods

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so a ViewModel of any other type throws InvalidCastException.
            var viewModel = (OktaAuthProviderDetailViewModel)ViewModel;

            // All of these bindings push the editor value to the view model on each property
            // change rather than on validation.
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, viewModel, x => x.Enabled, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_providerType.Edit, x => x.EditValue, viewModel, x => x.ProviderType, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_grantType.Edit, x => x.EditValue, viewModel, x => x.GrantType, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_clientId.Edit, x => x.EditValue, viewModel, x => x.ClientId, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_clientSecret.Edit, x => x.EditValue, viewModel, x => x.ClientSecret, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_scope, x => x.EditValue, viewModel, x => x.Scope, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // The loopback check box drives LocalCallbackWithDynamicPort, whose name differs from
            // the control's.
            ControlBindings.AddBinding(_loopbackInterfaceRedirection.Edit, x => x.EditValue, viewModel, x => x.LocalCallbackWithDynamicPort, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_authUrl.Edit, x => x.EditValue, viewModel, x => x.AuthUrl, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_accessTokenUrl.Edit, x => x.EditValue, viewModel, x => x.AccessTokenUrl, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.AddBinding(_callbackUrl.Edit, x => x.EditValue, viewModel, x => x.CallbackUrl, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            this.ControlBindings.AddBinding(_tokenExpirationTime, x => x.EditValue, viewModel, x => x.TokenExpirationTime, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // The button runs the view model's GetConfigurationCommand instead of a click handler
            // in this class.
            this.ControlBindings.AddCommandBinding(_autoConfigure, viewModel.GetConfigurationCommand);

            // This maps the view model's "Title" field name to the title editor's caption.
            viewModel.FieldNames["Title"] = _title.Caption;

            // The error manager is registered after all bindings, with the view model as its data
            // source.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
        }

        private void Properties_TokenRemoving(object sender, TokenEditTokenRemovingEventArgs e)
        {          
            // The match is on Description, and cancelling keeps openid in the list, while profile
            // and email can still be removed.
            if (e.Token.Description == "openid")
                e.Cancel = true;
        }

        private void Properties_ValidateToken(object sender, TokenEditValidateTokenEventArgs e)
        {
            // Null, empty or whitespace-only text is not accepted, so typing only spaces adds no
            // token.
            e.IsValid = !string.IsNullOrWhiteSpace(e.Description);
        }

        #endregion
    }
}

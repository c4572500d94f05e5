/*
 * Provides a WinForms detail page for editing one OAuth2 authentication provider. The constructor
 * builds the controls, fills the provider-type and grant-type lookups from their enums and sets up
 * the scope token editor. Binding to an AuthProviderDetailViewModel is put off until the
 * ViewModelBinding event fires, when each editor is tied to a view-model property and an error
 * manager is attached. Two token handlers stop the "openid" scope from being removed and reject
 * blank scopes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Csc.Infrastructure.Extensions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using static CentralServer.OAuth2AuthProvider;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
  public class AuthProviderDetailPageView : DetailPageView
  {
    private IContainer components;
    private CscXtraScrollableControl _container;
    protected CscTableLayoutPanel _table;
    protected CscWrapper _tokenExpirationTimeWrapper;
    private CscTimeSpanEdit _tokenExpirationTime;
    private CscTextBox _callbackUrl;
    protected CscTextBox _accessTokenUrl;
    protected CscTextBox _authUrl;
    protected CscTextBox _clientSecret;
    protected CscTextBox _clientId;
    protected CscLookupEditBox2 _grantType;
    protected CscLookupEditBox2 _providerType;
    protected CscCheckBox _enabled;
    protected CscTextBox _title;
    protected CscCheckBox _loopbackInterfaceRedirection;
    protected EditorWrapper _scopeWrapper;
    private CscTokenEdit _scope;
    protected CscSimpleButton _autoConfigure;

    public AuthProviderDetailPageView()
    {
      InitializeComponent();
      // Declares which view model this page expects; OnViewModelBinding casts to this same type.
      ViewModelType = typeof (AuthProviderDetailViewModel);
      // Bindings need a live view model, so they are made in the handler rather than here.
      ViewModelBinding += OnViewModelBinding;

      _providerType.LookUpEdit.Properties.DefaultUi();
      _providerType.LookUpEdit.Properties.FormatForLookupEntry();

      _grantType.LookUpEdit.Properties.DefaultUi();
      _grantType.LookUpEdit.Properties.FormatForLookupEntry();

      // Each enum value becomes a lookup entry whose text comes from the enum display-name
      // formatter.
      _providerType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<ProviderTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
      _grantType.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<GrantTypes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

      // Runs after InitializeComponent, so it replaces the mask loaded from resources and puts the
      // localized day abbreviation between the days and the time.
      _tokenExpirationTime.Properties.Mask.EditMask = $"dd\"{FormatterCollection.TimeSpanFormatDayAbbreviation}\"HH:mm:ss";
      _scope.Properties.DropDownShowMode = TokenEditDropDownShowMode.Outlook;
      _scope.Properties.Tokens.AddToken("openid");
      _scope.Properties.Tokens.AddToken("profile");
      _scope.Properties.Tokens.AddToken("email");
      // Manual entry lets users type their own scopes, which Properties_ValidateToken then checks.
      _scope.Properties.EditMode = TokenEditMode.Manual;
      // The bound value is one space-separated string, so the tokens openid and email give "openid
      // email".
      _scope.Properties.EditValueSeparatorChar = ' ';
      _scope.Properties.TokenPopulateMode = TokenEditTokenPopupateMode.Manual;
      _scope.Properties.ValidateToken += Properties_ValidateToken;
      _scope.Properties.TokenRemoving += Properties_TokenRemoving;
    }

    private void OnViewModelBinding(object sender, EventArgs e)
    {
      // The cast throws if the page is given a view model of another type.
      var viewModel =(AuthProviderDetailViewModel)ViewModel;

      ControlBindings.AddBinding(_title.Edit, x => x.EditValue, viewModel, x => x.Title);
      ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, viewModel, x => x.Enabled);
      ControlBindings.AddBinding(_providerType.Edit, x => x.EditValue, viewModel, x => x.ProviderType);
      ControlBindings.AddBinding(_grantType.Edit, x => x.EditValue, viewModel, x => x.GrantType);
      ControlBindings.AddBinding(_clientId.Edit, x => x.EditValue, viewModel, x => x.ClientId);
      ControlBindings.AddBinding(_clientSecret.Edit, x => x.EditValue, viewModel, x => x.ClientSecret);
      ControlBindings.AddBinding(_scope, x => x.EditValue, viewModel, x => x.Scope);
      ControlBindings.AddBinding(_loopbackInterfaceRedirection.Edit, x => x.EditValue, viewModel, x => x.LocalCallbackWithDynamicPort);
      ControlBindings.AddBinding(_authUrl.Edit, x => x.EditValue, viewModel, x => x.AuthUrl);
      ControlBindings.AddBinding(_accessTokenUrl.Edit, x => x.EditValue, viewModel, x => x.AccessTokenUrl);
      ControlBindings.AddBinding(_callbackUrl.Edit, x => x.EditValue, viewModel, x => x.CallbackUrl);
      ControlBindings.AddBinding(_tokenExpirationTime, x => x.EditValue, viewModel, x => x.TokenExpirationTime);
      ControlBindings.AddCommandBinding(_autoConfigure, viewModel.GetConfigurationCommand);

      // Stores the Title editor's on-screen caption in the view model under the key "Title".
      viewModel.FieldNames["Title"] = _title.Caption;

      // Registered after all the bindings, with the view model as its data source, so its property
      // errors are shown on this page.
      ControlBindings.Register(new DxPropertyErrorManager(this)
      {
        DataSource = ViewModel
      });
    }

    private void Properties_TokenRemoving(object sender, TokenEditTokenRemovingEventArgs e)
    {
      // Cancelling the removal keeps "openid" in the scope list.
      if (e.Token.Description == "openid")
        e.Cancel = true;
    }

    private void Properties_ValidateToken(object sender, TokenEditValidateTokenEventArgs e)
    {
      // Empty or whitespace-only text, such as "  ", is rejected as a token.
      e.IsValid = !string.IsNullOrWhiteSpace(e.Description);
    }

    protected override void Dispose(bool disposing)
    {
      // components is created in InitializeComponent; the null check covers disposal before that
      // point.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and places them in the table's single column, rows 0 to 12. Layout and
    /// init are suspended first and resumed in the same order at the end.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof (AuthProviderDetailPageView));
      _tokenExpirationTimeWrapper = new CscWrapper();
      _tokenExpirationTime = new CscTimeSpanEdit();
      _container = new CscXtraScrollableControl();
      _table = new CscTableLayoutPanel();
      _callbackUrl = new CscTextBox();
      _accessTokenUrl = new CscTextBox();
      _authUrl = new CscTextBox();
      _clientSecret = new CscTextBox();
      _clientId = new CscTextBox();
      _grantType = new CscLookupEditBox2();
      _providerType = new CscLookupEditBox2();
      _enabled = new CscCheckBox();
      _title = new CscTextBox();
      _loopbackInterfaceRedirection = new CscCheckBox();
      _scopeWrapper = new EditorWrapper();
      _scope = new CscTokenEdit();
      _autoConfigure = new CscSimpleButton();
      _tokenExpirationTimeWrapper.Panel.SuspendLayout();
      _tokenExpirationTimeWrapper.SuspendLayout();
      ((ISupportInitialize)_tokenExpirationTime.Properties).BeginInit();
      _container.SuspendLayout();
      _table.SuspendLayout();
      ((ISupportInitialize)_callbackUrl.TextEditProperties).BeginInit();
      ((ISupportInitialize)_accessTokenUrl.TextEditProperties).BeginInit();
      ((ISupportInitialize)_authUrl.TextEditProperties).BeginInit();
      ((ISupportInitialize)_clientSecret.TextEditProperties).BeginInit();
      ((ISupportInitialize)_clientId.TextEditProperties).BeginInit();
      ((ISupportInitialize)_grantType.LookUpEditProperties).BeginInit();
      ((ISupportInitialize)_providerType.LookUpEditProperties).BeginInit();
      ((ISupportInitialize)_enabled.CheckEditProperties).BeginInit();
      ((ISupportInitialize)_title.TextEditProperties).BeginInit();
      ((ISupportInitialize)_loopbackInterfaceRedirection.CheckEditProperties).BeginInit();
      _scopeWrapper.Panel.SuspendLayout();
      _scopeWrapper.SuspendLayout();
      ((ISupportInitialize)_scope.Properties).BeginInit();
      SuspendLayout();
      // 
      // Header
      // 
      resources.ApplyResources(Header.ControlPanel, "Header.Panel");
      resources.ApplyResources(Header, "Header");
      // 
      // _tokenExpirationTimeWrapper
      // 
      resources.ApplyResources(_tokenExpirationTimeWrapper, "_tokenExpirationTimeWrapper");
      _tokenExpirationTimeWrapper.Name = "_tokenExpirationTimeWrapper";
      resources.ApplyResources(_tokenExpirationTimeWrapper.Panel, "_tokenExpirationTimeWrapper.Panel");
      _tokenExpirationTimeWrapper.Panel.Controls.Add(_tokenExpirationTime);
      _tokenExpirationTimeWrapper.Panel.Name = "Panel";
      _tokenExpirationTimeWrapper.PanelDockStyle = null;
      // 
      // _tokenExpirationTime
      // 
      _tokenExpirationTime.CscControlProperties.ControlStyle = ControlStyleKind.ButtonEdit;
      _tokenExpirationTime.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
      resources.ApplyResources(_tokenExpirationTime, "_tokenExpirationTime");
      _tokenExpirationTime.Name = "_tokenExpirationTime";
      _tokenExpirationTime.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
      _tokenExpirationTime.Properties.Mask.EditMask = resources.GetString("_tokenExpirationTime.Properties.Mask.EditMask");
      _tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("_tokenExpirationTime.Properties.Mask.UseMaskAsDisplayFormat");
      _tokenExpirationTime.Properties.ValidateImmediately = true;
      // 
      // _container
      // 
      resources.ApplyResources(_container, "_container");
      _container.Controls.Add(_table);
      _container.Name = "_container";
      // 
      // _table
      // 
      resources.ApplyResources(_table, "_table");
      _table.BackColor = Color.Transparent;
      _table.Controls.Add(_tokenExpirationTimeWrapper, 0, 12);
      _table.Controls.Add(_callbackUrl, 0, 10);
      _table.Controls.Add(_accessTokenUrl, 0, 9);
      _table.Controls.Add(_authUrl, 0, 8);
      _table.Controls.Add(_clientSecret, 0, 6);
      _table.Controls.Add(_clientId, 0, 5);
      _table.Controls.Add(_grantType, 0, 4);
      _table.Controls.Add(_providerType, 0, 2);
      _table.Controls.Add(_enabled, 0, 1);
      _table.Controls.Add(_title, 0, 0);
      _table.Controls.Add(_loopbackInterfaceRedirection, 0, 11);
      _table.Controls.Add(_scopeWrapper, 0, 7);
      _table.Controls.Add(_autoConfigure, 0, 3);
      _table.LineColor = Color.Empty;
      _table.LineWidth = 0F;
      _table.Name = "_table";
      // 
      // _callbackUrl
      // 
      resources.ApplyResources(_callbackUrl, "_callbackUrl");
      _callbackUrl.EditMaximumSize = new Size(380, 0);
      _callbackUrl.Name = "_callbackUrl";
      // 
      // _accessTokenUrl
      // 
      resources.ApplyResources(_accessTokenUrl, "_accessTokenUrl");
      _accessTokenUrl.EditMaximumSize = new Size(380, 0);
      _accessTokenUrl.Name = "_accessTokenUrl";
      // 
      // _authUrl
      // 
      resources.ApplyResources(_authUrl, "_authUrl");
      _authUrl.EditMaximumSize = new Size(380, 0);
      _authUrl.Name = "_authUrl";
      // 
      // _clientSecret
      // 
      resources.ApplyResources(_clientSecret, "_clientSecret");
      _clientSecret.EditMaximumSize = new Size(380, 0);
      _clientSecret.Name = "_clientSecret";
      // 
      // _clientId
      // 
      resources.ApplyResources(_clientId, "_clientId");
      _clientId.EditMaximumSize = new Size(380, 0);
      _clientId.Name = "_clientId";
      // 
      // _grantType
      // 
      resources.ApplyResources(_grantType, "_grantType");
      _grantType.EditMaximumSize = new Size(380, 0);
      _grantType.LookUpEditProperties.AllowFocused = false;
      _grantType.LookUpEditProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("_grantType.LookUpEditProperties.Buttons")) });
      _grantType.Name = "_grantType";
      // 
      // _providerType
      // 
      resources.ApplyResources(_providerType, "_providerType");
      _providerType.EditMaximumSize = new Size(380, 0);
      _providerType.LookUpEditProperties.AllowFocused = false;
      _providerType.LookUpEditProperties.ReadOnly = true;
      _providerType.Name = "_providerType";
      // 
      // _enabled
      // 
      _enabled.Appearance.BackColor = (Color)resources.GetObject("_enabled.Appearance.BackColor");
      _enabled.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(_enabled, "_enabled");
      _enabled.Checked = false;
      _enabled.CheckEditProperties.AutoHeight = (bool)resources.GetObject("_enabled.CheckEditProperties.AutoHeight");
      _enabled.CheckEditProperties.AutoWidth = true;
      _enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
      _enabled.CheckEditProperties.FullFocusRect = true;
      _enabled.CheckStyle = unchecked((CheckStyles)(-2));
      _enabled.IsDescriptionVisible = true;
      _enabled.Name = "_enabled";
      // 
      // _title
      // 
      resources.ApplyResources(_title, "_title");
      _title.EditMaximumSize = new Size(380, 0);
      _title.Name = "_title";
      // 
      // _loopbackInterfaceRedirection
      // 
      _loopbackInterfaceRedirection.Appearance.BackColor = (Color)resources.GetObject("_loopbackInterfaceRedirection.Appearance.BackColor");
      _loopbackInterfaceRedirection.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(_loopbackInterfaceRedirection, "_loopbackInterfaceRedirection");
      _loopbackInterfaceRedirection.Checked = false;
      _loopbackInterfaceRedirection.CheckEditProperties.AutoHeight = (bool)resources.GetObject("_loopbackInterfaceRedirection.CheckEditProperties.AutoHeight");
      _loopbackInterfaceRedirection.CheckEditProperties.AutoWidth = true;
      _loopbackInterfaceRedirection.CheckEditProperties.Caption = resources.GetString("_loopbackInterfaceRedirection.CheckEditProperties.Caption");
      _loopbackInterfaceRedirection.CheckEditProperties.CenterCaption = DefaultBoolean.True;
      _loopbackInterfaceRedirection.CheckEditProperties.FullFocusRect = true;
      _loopbackInterfaceRedirection.CheckStyle = unchecked((CheckStyles)(-2));
      _loopbackInterfaceRedirection.IsDescriptionVisible = true;
      _loopbackInterfaceRedirection.Name = "_loopbackInterfaceRedirection";
      // 
      // _scopeWrapper
      // 
      resources.ApplyResources(_scopeWrapper, "_scopeWrapper");
      _scopeWrapper.Name = "_scopeWrapper";
      _scopeWrapper.Panel.Controls.Add(_scope);
      // 
      // _scope
      // 
      _scope.AutoHeight = true;
      _scope.CscControlProperties.ControlStyle = ControlStyleKind.TokenEdit;
      _scope.CscControlProperties.UiStyleConrtollerStyle = Style.Editor;
      resources.ApplyResources(_scope, "_scope");
      _scope.Name = "_scope";
      _scope.Properties.EditValueSeparatorChar = ' ';
      _scope.Properties.PopupFilterMode = TokenEditPopupFilterMode.StartWith;
      _scope.Properties.SeparatorArray = new string[] { " " };
      _scope.Properties.TokenPopulateMode = TokenEditTokenPopupateMode.Manual;
      // 
      // _autoConfigure
      // 
      resources.ApplyResources(_autoConfigure, "_autoConfigure");
      _autoConfigure.CscControlProperties.ControlStyle = ControlStyleKind.Button;
      _autoConfigure.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
      _autoConfigure.Name = "_autoConfigure";
      _autoConfigure.ShowFocusRectangle = DefaultBoolean.False;
      // 
      // AuthProviderDetailPageView
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(_container);
      Name = "AuthProviderDetailPageView";
      Controls.SetChildIndex(Header, 0);
      Controls.SetChildIndex(_container, 0);
      _tokenExpirationTimeWrapper.Panel.ResumeLayout(false);
      _tokenExpirationTimeWrapper.ResumeLayout(false);
      _tokenExpirationTimeWrapper.PerformLayout();
      ((ISupportInitialize)_tokenExpirationTime.Properties).EndInit();
      _container.ResumeLayout(false);
      _container.PerformLayout();
      _table.ResumeLayout(false);
      _table.PerformLayout();
      ((ISupportInitialize)_callbackUrl.TextEditProperties).EndInit();
      ((ISupportInitialize)_accessTokenUrl.TextEditProperties).EndInit();
      ((ISupportInitialize)_authUrl.TextEditProperties).EndInit();
      ((ISupportInitialize)_clientSecret.TextEditProperties).EndInit();
      ((ISupportInitialize)_clientId.TextEditProperties).EndInit();
      ((ISupportInitialize)_grantType.LookUpEditProperties).EndInit();
      ((ISupportInitialize)_providerType.LookUpEditProperties).EndInit();
      ((ISupportInitialize)_enabled.CheckEditProperties).EndInit();
      ((ISupportInitialize)_title.TextEditProperties).EndInit();
      ((ISupportInitialize)_loopbackInterfaceRedirection.CheckEditProperties).EndInit();
      _scopeWrapper.Panel.ResumeLayout(false);
      _scopeWrapper.ResumeLayout(false);
      _scopeWrapper.PerformLayout();
      ((ISupportInitialize)_scope.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}

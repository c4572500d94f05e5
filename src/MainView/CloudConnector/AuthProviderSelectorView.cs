/*
 * Shows a dialog where the user picks one of three authentication providers (Google, Microsoft,
 * Apple) and hands the choice to a dialog view model. The constructor builds the controls, then
 * registers each check edit in a CheckEditGroup keyed by its provider enum value. BindViewModel
 * links the group's Value to the view model's AuthenticationProviderType and binds the OK and
 * Cancel buttons to its commands. UnbindViewModel clears every binding that BindViewModel
 * registered.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
    public class AuthProviderSelectorView :
        Controls.Controls.CscXtraView,
        IDialogView
    {
        //-----------------------------------------------------------------------------------------
        #region Constructor

        public AuthProviderSelectorView() {
            InitializeComponent();
            // BindViewModel casts ViewModel to this same type, so a view model of any other type
            // would fail there with an InvalidCastException.
            ViewModelType = typeof(AuthProviderSelectorDialogViewModel);

            // Must follow InitializeComponent, because the check edit fields are null until it
            // creates them.
            _authenticationProviderGroup.Add(_google, CloudConnectorAdministration.AuthenticationProviderType.Google);
            _authenticationProviderGroup.Add(_microsoft, CloudConnectorAdministration.AuthenticationProviderType.Microsoft);
            _authenticationProviderGroup.Add(_apple, CloudConnectorAdministration.AuthenticationProviderType.Apple);
        }
        #endregion

        /// <summary>
        /// A field initializer runs before the constructor body, so the group already exists when
        /// the constructor adds the three check edits.
        /// </summary>
        private readonly CheckEditGroup<CloudConnectorAdministration.AuthenticationProviderType>
            _authenticationProviderGroup = new CheckEditGroup<CloudConnectorAdministration.AuthenticationProviderType>();
        //-----------------------------------------------------------------------------------------



        #region IDialogView
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;
        /// <summary>
        /// Dialog hosts get the Enter and Escape buttons through these IDialogView members.
        /// </summary>
        public IButtonControl AcceptButton => _okButton;
        public IButtonControl CancelButton => _cancelButton;
        #endregion

        #region XtraView

        protected override void BindViewModel()
        {
            // A cast rather than "as", so a mismatched view model fails here instead of causing
            // null errors in the bindings below.
            var vm = (AuthProviderSelectorDialogViewModel)ViewModel;
            //-----------------------------
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            //-----------------------------
            ControlBindings.AddNotifyPropertyChangedBinding(
                    _authenticationProviderGroup, 
                    x => x.Value, 
                    vm, 
                    x => x.AuthenticationProviderType,
                    null,
                    null);
            //----------------------------
            ControlBindings.AddCommandBinding(_okButton, vm, x => x.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, vm, x => x.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            // Removes the error managers as well as the value and command bindings, so a later
            // BindViewModel starts from an empty set.
            ControlBindings.Clear();
        }
        #endregion

        #region  Component Designer generated code
        protected override void Dispose(bool disposing) {
            // The container owns _imageCollection, which was created with it, so the provider
            // icons are disposed here too.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out Google, Microsoft and Apple in table rows 0, 1 and 2. All three check edits
        /// draw HTML captions that use the one shared image collection.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthProviderSelectorView));
            _header = new CscViewHeaderControl();
            _footer = new Controls.UserControls.CscViewFooterControl();
            RightCommandPanel = new Controls.Layouts.CscFlowLayoutPanel();
            _cancelButton = new Controls.Controls.CscSimpleButton();
            _okButton = new Controls.Controls.CscSimpleButton();
            _container = new Controls.Controls.CscScrollableControl();
            _table = new Controls.Layouts.CscTableLayoutPanel();
            _apple = new Controls.Controls.CscCheckEdit();
            _imageCollection = new DevExpress.Utils.ImageCollection(components);
            _microsoft = new Controls.Controls.CscCheckEdit();
            _google = new Controls.Controls.CscCheckEdit();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _container.Panel.SuspendLayout();
            _container.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_apple.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_microsoft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_google.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.CaptionOnly;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(_footer, "_footer");
            _footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            _footer.Panel.Controls.Add(RightCommandPanel);
            _footer.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_cancelButton);
            RightCommandPanel.Controls.Add(_okButton);
            RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionPanel;
            RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(_cancelButton, "_cancelButton");
            _cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            _cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
            _cancelButton.Name = "_cancelButton";
            _cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _okButton
            // 
            resources.ApplyResources(_okButton, "_okButton");
            _okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ActionButton;
            _okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActionButton;
            _okButton.Name = "_okButton";
            _okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _container
            // 
            resources.ApplyResources(_container, "_container");
            _container.BackColor = System.Drawing.Color.Transparent;
            _container.ControlDockStyle = System.Windows.Forms.DockStyle.Left;
            _container.Name = "_container";
            // 
            // _container.Panel
            // 
            _container.Panel.Controls.Add(_table);
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_apple, 0, 2);
            _table.Controls.Add(_microsoft, 0, 1);
            _table.Controls.Add(_google, 0, 0);
            _table.Name = "_table";
            // 
            // _apple
            // 
            _apple.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineCheckRadio;
            _apple.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(_apple, "_apple");
            _apple.Name = "_apple";
            _apple.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _apple.Properties.Caption = resources.GetString("_apple.Properties.Caption");
            _apple.Properties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            _apple.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _apple.Properties.HtmlImages = _imageCollection;
            // 
            // _imageCollection
            // 
            resources.ApplyResources(_imageCollection, "_imageCollection");
            _imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollection.ImageStream")));
            _imageCollection.Images.SetKeyName(0, "apple.png");
            _imageCollection.Images.SetKeyName(1, "microsoft.png");
            _imageCollection.Images.SetKeyName(2, "google.png");
            // 
            // _microsoft
            // 
            _microsoft.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineCheckRadio;
            _microsoft.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(_microsoft, "_microsoft");
            _microsoft.Name = "_microsoft";
            _microsoft.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _microsoft.Properties.Caption = resources.GetString("_microsoft.Properties.Caption");
            _microsoft.Properties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            _microsoft.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _microsoft.Properties.HtmlImages = _imageCollection;
            // 
            // _google
            // 
            _google.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SingleLineCheckRadio;
            _google.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            resources.ApplyResources(_google, "_google");
            _google.Name = "_google";
            _google.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            _google.Properties.Caption = resources.GetString("_google.Properties.Caption");
            _google.Properties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            _google.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-1);
            _google.Properties.HtmlImages = _imageCollection;
            // 
            // AuthProviderSelectorView
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(_container);
            Controls.Add(_footer);
            Controls.Add(_header);
            Name = "AuthProviderSelectorView";
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _container.Panel.ResumeLayout(false);
            _container.Panel.PerformLayout();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_apple.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_microsoft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_google.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private CscViewHeaderControl _header;
        private Controls.UserControls.CscViewFooterControl _footer;
        private Controls.Controls.CscScrollableControl _container;
        protected Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Controls.Controls.CscSimpleButton _cancelButton;
        protected Controls.Controls.CscSimpleButton _okButton;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.Controls.CscCheckEdit _microsoft;
        private Controls.Controls.CscCheckEdit _google;
        private Controls.Controls.CscCheckEdit _apple;
        /// <summary>
        /// Its image keys are set in InitializeComponent, and the container in components owns it.
        /// </summary>
        private DevExpress.Utils.ImageCollection _imageCollection;
    }
}

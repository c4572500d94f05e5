/*
 * Dialog that collects a mail server, a recipient, a subject and a body. The view lays out these
 * fields and the OK and Cancel buttons, and the view model holds the values and validates them.
 * When a view model is bound, the view wires each editor and button to its property or command and
 * registers error presenters; unbinding clears the bindings. OK validates and closes with true
 * only if every rule passes, while Cancel closes with false. The server button can replace
 * ServerId, which starts at the built-in central server id.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    public class TestMailServerView : CscXtraView, IDialogView
    {
        private IContainer components;
        private CscViewHeaderControl _header;
        private CscViewFooterControl _footer;
        private CscScrollableControl _container;
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _cancelButton;
        protected CscSimpleButton _okButton;
        private CscTableLayoutPanel _table;
        private CscTextBox _to;
        private CscTextBox _subject;
        private CscIconEditBox _server;
        private CscWrapper _bodyWrapper;
        private CscMemoEdit _body;

        public TestMailServerView() 
        {
            InitializeComponent();
            ViewModelType = typeof(TestMailServerViewModel);
            // Bindings are made in the binding handler from the current ViewModel, not in the
            // constructor, and the unbinding handler removes them.
            ViewModelBinding += SetPasswordView_ViewModelBinding;
            ViewModelUnbinding += SetPasswordView_ViewModelUnbinding;
        }

        /// <summary>
        /// Null when the bound view model does not implement IDialogViewModel.
        /// </summary>
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _okButton;
        public IButtonControl CancelButton => _cancelButton;

        private void SetPasswordView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding any other view model type throws InvalidCastException.
            var viewModel = (TestMailServerViewModel)ViewModel;
            ControlBindings.AddBinding(_to.Edit, x => x.EditValue, viewModel, x => x.To);
            ControlBindings.AddBinding(_subject.Edit, x => x.EditValue, viewModel, x => x.Subject);
            ControlBindings.AddBinding(_body, x => x.Text, viewModel, x => x.Body);
            // The server editor is set read-only in InitializeComponent, so ServerId changes only
            // through the button's select command.
            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand);
            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand);
            // Both presenters take their errors from the bound view model.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            // FieldNames maps each validated property name to the caption of its editor; Body
            // takes the caption of its wrapper.
            viewModel.FieldNames[nameof(viewModel.ServerId)] = _server.Caption;
            viewModel.FieldNames[nameof(viewModel.To)] = _to.Caption;
            viewModel.FieldNames[nameof(viewModel.Subject)] = _subject.Caption;
            viewModel.FieldNames[nameof(viewModel.Body)] = _bodyWrapper.Caption;
            // The server row is hidden unless the ResourceAccessControl feature is present; in
            // that case ServerId keeps its default central server id.
            _server.Visible = Globals.Features.Contains(Csc.Data.Feature.ResourceAccessControl);
        }

        private void SetPasswordView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings added in the binding handler, so the next bind starts from
            // none.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each container and the editor properties are wrapped in
        /// BeginInit/EndInit while they are configured, then resumed in turn at the end. The table
        /// holds the server in row 0, To in row 1, Subject in row 2 and the body in row 3.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TestMailServerView));
            _header = new CscViewHeaderControl();
            _footer = new CscViewFooterControl();
            RightCommandPanel = new CscFlowLayoutPanel();
            _cancelButton = new CscSimpleButton();
            _okButton = new CscSimpleButton();
            _bodyWrapper = new CscWrapper();
            _body = new CscMemoEdit();
            _container = new CscScrollableControl();
            _table = new CscTableLayoutPanel();
            _server = new CscIconEditBox();
            _subject = new CscTextBox();
            _to = new CscTextBox();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _bodyWrapper.Panel.SuspendLayout();
            _bodyWrapper.SuspendLayout();
            ((ISupportInitialize)_body.Properties).BeginInit();
            _container.Panel.SuspendLayout();
            _container.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_server.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_subject.TextEditProperties).BeginInit();
            ((ISupportInitialize)_to.TextEditProperties).BeginInit();
            SuspendLayout();

            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Dialog;
            _header.IsFormHeader = true;
            _header.Name = "_header";

            resources.ApplyResources(_footer, "_footer");
            _footer.Name = "_footer";
            resources.ApplyResources(_footer.Panel, "_footer.Panel");
            _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            _footer.Panel.Controls.Add(RightCommandPanel);
            _footer.Panel.Name = "Panel";

            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_cancelButton);
            RightCommandPanel.Controls.Add(_okButton);
            RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            RightCommandPanel.Name = "RightCommandPanel";

            resources.ApplyResources(_cancelButton, "_cancelButton");
            ((CscControlProperties)_cancelButton.CscControlProperties).ControlStyle = ControlStyleKind.CommandButton;
            _cancelButton.CscControlProperties.UiStyleConrtollerStyle = Style.DialogButton;
            _cancelButton.Name = "_cancelButton";
            _cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;

            resources.ApplyResources(_okButton, "_okButton");
            ((CscControlProperties)_okButton.CscControlProperties).ControlStyle = ControlStyleKind.CommandButton;
            _okButton.CscControlProperties.UiStyleConrtollerStyle = Style.DialogButton;
            _okButton.Name = "_okButton";
            _okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;

            resources.ApplyResources(_bodyWrapper, "_bodyWrapper");
            _bodyWrapper.IsDescriptionVisible = false;
            _bodyWrapper.Name = "_bodyWrapper";
            resources.ApplyResources(_bodyWrapper.Panel, "_bodyWrapper.Panel");
            _bodyWrapper.Panel.Controls.Add(_body);
            _bodyWrapper.Panel.Name = "Panel";
            _bodyWrapper.PanelDockStyle = null;

            ((CscControlProperties)_body.CscControlProperties).ControlStyle = ControlStyleKind.MemoEdit;
            _body.CscControlProperties.UiStyleConrtollerStyle = Style.MemoEdit;
            resources.ApplyResources(_body, "_body");
            _body.Name = "_body";
            _body.Properties.NullValuePrompt = resources.GetString("_body.Properties.NullValuePrompt");
            _body.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("_body.Properties.NullValuePromptShowForEmptyValue");
            _body.Properties.PreferredHeightLinesCount = 3;

            resources.ApplyResources(_container, "_container");
            _container.BackColor = System.Drawing.Color.Transparent;
            _container.ControlDockStyle = DockStyle.Fill;
            _container.Name = "_container";
            _container.Panel.Controls.Add(_table);

            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_bodyWrapper, 0, 3);
            _table.Controls.Add(_server, 0, 0);
            _table.Controls.Add(_subject, 0, 2);
            _table.Controls.Add(_to, 0, 1);
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0f;
            _table.Name = "_table";

            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.IsDescriptionVisible = false;
            _server.Name = "_server";

            resources.ApplyResources(_subject, "_subject");
            _subject.EditMaximumSize = new System.Drawing.Size(380, 0);
            _subject.IsDescriptionVisible = false;
            _subject.Name = "_subject";
            _subject.TextEditProperties.AutoHeight = (bool)resources.GetObject("_subject.TextEditProperties.AutoHeight");
            _subject.TextEditProperties.NullValuePrompt = resources.GetString("_subject.TextEditProperties.NullValuePrompt");
            _subject.TextEditProperties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("_subject.TextEditProperties.NullValuePromptShowForEmptyValue");

            resources.ApplyResources(_to, "_to");
            _to.EditMaximumSize = new System.Drawing.Size(380, 0);
            _to.IsDescriptionVisible = false;
            _to.Name = "_to";
            _to.TextEditProperties.AutoHeight = (bool)resources.GetObject("_to.TextEditProperties.AutoHeight");
            _to.TextEditProperties.NullValuePrompt = resources.GetString("_to.TextEditProperties.NullValuePrompt");
            _to.TextEditProperties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("_to.TextEditProperties.NullValuePromptShowForEmptyValue");

            resources.ApplyResources(this, "$this");
            Controls.Add(_container);
            Controls.Add(_footer);
            Controls.Add(_header);
            Name = "TestMailServerView";
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _bodyWrapper.Panel.ResumeLayout(false);
            _bodyWrapper.ResumeLayout(false);
            _bodyWrapper.PerformLayout();
            ((ISupportInitialize)_body.Properties).EndInit();
            _container.Panel.ResumeLayout(false);
            _container.Panel.PerformLayout();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_server.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_subject.TextEditProperties).EndInit();
            ((ISupportInitialize)_to.TextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Holds the dialog values and four validation rules: To must be non-blank and must also pass
    /// the email check, and Subject and Body must be non-blank.
    /// </summary>
    public class TestMailServerViewModel : DialogViewModel
    {
        public TestMailServerViewModel()
        {
            // The select command is always enabled, since its can-execute method returns true.
            SelectServerIdCommand = new HardCommand(ExecuteSelectServerIdCommand, CanExecuteSelectServerIdCommand);
            OkCommand = new HardCommand(ExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            // Validate in ExecuteOkCommand checks these rules, so a bad value blocks OK but does
            // not block typing.
            AddValidationRule(() => To, ci=>this, x => !string.IsNullOrWhiteSpace(x.To), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => To, ci=>this, x => Csc.Infrastructure.Validation.ValidationHelpers.IsValidEmail(x.To), x => string.Format(Properties.Resources.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat));
            AddValidationRule(() => Subject, ci=>this, x => !string.IsNullOrWhiteSpace(x.Subject), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => Body, ci=>this, x => !string.IsNullOrWhiteSpace(x.Body), x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            Caption = "Mail server test";
        }

        public ICommand SelectServerIdCommand { get; }

        /// <summary>
        /// The setter is private, so after construction only ExecuteSelectServerIdCommand changes
        /// this value, and it calls Update afterwards.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int ServerId { get; private set; } = CentralServer.BuiltInResources.CenralServerId;

        public ICommand CancelCommand { get; }

        private string _to;
        [NotifyPropertyChanged(false)]
        public string To
        {
            get
            {
                return _to;
            }
            set
            {
                SetField2(ref _to, value);
            }
        }

        private string _body;
        [NotifyPropertyChanged(false)]
        public string Body
        {
            get
            {
                return _body;
            }
            set
            {
                SetField2(ref _body, value);
            }
        }

        private string _subject;
        [NotifyPropertyChanged(false)]
        public string Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                SetField2(ref _subject, value);
            }
        }

        public override System.Drawing.Bitmap IconBitmap => Images.icon_32_mail_server;

        public ICommand OkCommand { get; }

        public bool CanExecuteSelectServerIdCommand()
        {
            return true;
        }

        public void ExecuteSelectServerIdCommand()
        {
            // The current id is passed by ref inside a Resource. Only when SelectServer returns
            // true is the returned resource's id taken and Update called; otherwise ServerId stays
            // as it was.
            CentralServer.IResource resource = new CentralServer.Resource() { Id = ServerId };
            if(Utils.SelectServer(ref resource, true))
            {
                ServerId = resource.Id;
                Update();
            }
        }

        protected virtual void ExecuteCancelCommand()
        {
            // Closes with a false result without validating.
            Close(false);
        }

        protected virtual void ExecuteOkCommand()
        {
            // If validation fails, Close is not called: the dialog stays open and
            // RaiseValidationError is raised. Only input that passes every rule closes with true.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            Close(true);
        }
    }
}

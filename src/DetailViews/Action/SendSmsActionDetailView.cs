/*
 * Provides the editing form for an action that sends an SMS: a scrollable panel holding a
 * one-column table with the action type, title, target, phone number and message text editors. The
 * constructor builds the controls, sets the empty-value prompt on the action-type editor and
 * attaches the root-object field menu and popup manager to the message editor. All data binding is
 * deferred to the ViewModelBinding event, where the controls are tied to
 * SendSmsActionDetailViewModel and to its parent ActionViewModel.
 */
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class SendSmsActionDetailView : Csc.Views.DetailView
    {
        private System.ComponentModel.IContainer components;
        private CscScrollableControl Scrollable;
        private CscPanel Panel;
        private CscTableLayoutPanel Table;
        private CscTextBox _title;
        protected CscIconEditBox _actionType;
        private CscIconEditBox _target;
        private CscTextBox _phoneNumber;
        private CscMemoBox _smsText;

        public SendSmsActionDetailView()
        {
            // This must run first, because the lines below dereference controls that only
            // InitializeComponent creates.
            InitializeComponent();            
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Shell.Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;            
            FieldMenu.CreateAndAttach(_smsText.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.RootObject));
            FieldPopupManager.Create(this.Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.RootObject))
                             .Register(_smsText.MemoEdit);

            // Bindings are built when ViewModelBinding fires, reading ViewModel at that moment
            // rather than in the constructor.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The hard cast throws InvalidCastException if a view model of another type is
            // assigned to this view.
            var viewModel = (SendSmsActionDetailViewModel)ViewModel;

            //class options 
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter, null));
            // The action type editor and its button both work on the parent ActionViewModel, so
            // ParentViewModel must also be an ActionViewModel.
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            //title
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // Target
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            // The target editor is read-only, so TargetId changes only through ChangeTargetCommand
            // behind this button.
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            ControlBindings.AddBinding(_phoneNumber.TextEdit, x => x.EditValue, viewModel, x => x.PhoneNumber);
            ControlBindings.AddBinding(_smsText.MemoEdit, x => x.EditValue, viewModel, x => x.SmsText);

            // The error manager is registered with the view model as its data source, so the view
            // model's validation errors are shown on this view.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned in InitializeComponent, so this null check is
            // what keeps disposal from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSmsActionDetailView));
            this.Scrollable = new CscScrollableControl();
            this.Panel = new CscPanel();
            this.Table = new CscTableLayoutPanel();
            this._target = new CscIconEditBox();
            this._smsText = new CscMemoBox();
            this._phoneNumber = new CscTextBox();
            this._title = new CscTextBox();
            this._actionType = new CscIconEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._smsText.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._smsText, 0, 4);
            this.Table.Controls.Add(this._phoneNumber, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _smsText
            // 
            resources.ApplyResources(this._smsText, "_smsText");
            this._smsText.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._smsText.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._smsText.Name = "_smsText";
            // 
            // _phoneNumber
            // 
            resources.ApplyResources(this._phoneNumber, "_phoneNumber");
            this._phoneNumber.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._phoneNumber.Name = "_phoneNumber";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // SendSmsActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SendSmsActionDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._smsText.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

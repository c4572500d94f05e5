/*
 * A WinForms detail view for editing a create-bookmark action. The constructor builds the
 * controls, sets up the severity lookup to draw HTML entries with images, attaches field menus and
 * a popup manager to the bookmark title and description editors, and subscribes to
 * ViewModelBinding. When that event fires, OnViewModelBinding binds each control to
 * CreateBookmarkActionDetailViewModel or its parent ActionViewModel, fills the severity list,
 * records field captions and registers an error manager. While the severity popup is open, a
 * change to its grid's column filter makes the view recompute the popup's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using static Garvanex.Shell.Globals;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils.Win;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Csc.Data;
using TextEdit = DevExpress.XtraEditors.TextEdit;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class CreateBookmarkActionDetailView : Csc.Views.DetailView
    {
        private System.ComponentModel.IContainer components;
        CscScrollableControl Scrollable;
        protected CscIconEditBox _actionType;
        private CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private CscTextBox _title;
        private CscIconEditBox _target;
        private CscMemoBox _description;
        private CscTextBox _requestTimeOut;
        private CscTextBox _bookmarkTitle;
        private CscCheckBox _requestUserDescription;
        private CscIconEditBox _sendTo;
        private CscGridLookupEditBox _severity;
        private CscCheckBox _alert;


        public CreateBookmarkActionDetailView()
        {
            // Must run first, because every following line dereferences controls that are created
            // here.
            InitializeComponent();
            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            Ui.DefaultUi(_severity.GridLookUpEdit.Properties);
            _severity.GridLookUpEdit.Properties.FormatForLookupEntryHtmlDraw();
            _severity.GridLookUpEdit.Properties.AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection);
            // Filtering changes how many rows the lookup grid shows, so this handler resizes the
            // open popup to fit them.
            _severity.GridLookUpEdit.Properties.View.ColumnFilterChanged += View_ColumnFilterChanged;

            FieldMenu.CreateAndAttach(_bookmarkTitle.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.KeyMessage));
            FieldMenu.CreateAndAttach(_description.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.KeyMessage));

            // Uses the same KeyMessage field map as the menus above, so the menu and the popup
            // offer the same fields for both editors.
            var popupManager = FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.KeyMessage));
            popupManager.Register(_bookmarkTitle.TextEdit);
            popupManager.Register(_description.MemoEdit);

            // The constructor never reads ViewModel; all bindings wait for this event.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so a view model of any other type throws InvalidCastException. The
            // parent is cast to ActionViewModel in the same way below.
            var vm = (CreateBookmarkActionDetailViewModel)ViewModel;
            // The action type lives on the parent view model and is shown through the enum
            // display-name formatter.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (ActionViewModel)vm.ParentViewModel,
                x => x.ActionType,
                (x) => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton,
                ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand);



            ControlBindings.AddBinding(_title.TextEdit,
                x => x.Text,
                vm,
                x => x.Title);

            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton,
                vm.ChangeTargetCommand);
            // The target editor is visible only while IsTargetAssignable is true.
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, vm, x => x.IsTargetAssignable);

            ControlBindings.AddBinding(_bookmarkTitle.TextEdit,
                x => x.EditValue,
                vm,
                x => x.BookmarkTitle);

            ControlBindings.AddBinding(_description.MemoEdit,
                x => x.EditValue,
                vm,
                x => x.Description);

            ControlBindings.AddBinding(_requestUserDescription.CheckEdit,
                x => x.EditValue,
                vm,
                x => x.RequestUserDescription);

            ControlBindings.AddBinding(_requestTimeOut.TextEdit,
                x => x.EditValue,
                vm,
                x => x.RequestTimeoutSeconds);
            // Both the timeout and the send-to editor follow RequestUserDescription, so one
            // checkbox enables or disables the pair.
            ControlBindings.AddOneWayBinding(_requestTimeOut,
                x => x.Enabled,
                vm,
                x => x.RequestUserDescription);
            ControlBindings.AddOneWayBinding(_sendTo,
                x => x.Enabled,
                vm,
                x => x.RequestUserDescription);
            ControlBindings.AddBinding(_alert.CheckEdit,
               x => x.EditValue,
               vm,
               x => x.Alert);


            #region Severity

            // Each severity becomes an entry whose value is the severity itself and whose text is
            // HTML: a circle image tag coloured from SeverityColors, then the formatted name. A
            // severity with no entry in SeverityColors still shows its name, but with a
            // transparent circle.
            _severity.GridLookUpEdit.Properties.DataSource =
                        vm.Severities.ToLookupEntryList(
                            x => x,
                            x => DxHtmlTools.Color(
                                DxHtmlTools.AppendImageTag(string.Empty, ImageType.Circle),
                                vm.SeverityColors.TryGetValue(x, out Color color) ? color : Color.Transparent) +
                                x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddBinding(_severity.GridLookUpEdit,
                x => x.EditValue,
                vm,
                x => x.Severity);

            #endregion

            ControlBindings.BindResourceId(_sendTo.CscIconTextEditButton.IconTextEdit, vm, x => x.ResourceParameterId);
            ControlBindings.AddCommandBinding(_sendTo.CscIconTextEditButton.SimpleButton,
               vm.SelectSendToCommand);

            // Maps view-model property names to the captions of their controls. Only these four
            // properties receive an entry from this view.
            vm.FieldNames["Severity"] = this._severity.Caption;
            vm.FieldNames["Title"] = this._title.Caption;
            vm.FieldNames["BookmarkTitle"] = this._bookmarkTitle.Caption;
            vm.FieldNames["RequestTimeoutSeconds"] = this._requestTimeOut.Caption;
            // Registered last, after FieldNames is filled, with vm as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

        }

        private void UpdatePopupFormSize(GridView view)
        {
            // Casting to IPopupControl gives access to the popup window, treated as a Control so
            // its Height can be set.
            var popupForm = (Control)((IPopupControl)_severity.GridLookUpEdit).PopupWindow;
            var viewInfo = (GridViewInfo)view.GetViewInfo();
            // calculate the height of rows that fit to the screen
            popupForm.Height = viewInfo.CalcRealViewHeight(new Rectangle(0, 0, 500, 500));
            popupForm.Refresh();
        }

        private void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            // The handler is subscribed to the lookup's grid view in the constructor. Resizing is
            // skipped while the popup is closed.
            if (_severity.GridLookUpEdit.IsPopupOpen)
                UpdatePopupFormSize(sender as GridView);
        }

        #region ComponentDesigner generated code
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and base disposal
            // always follows.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests Table inside Panel inside Scrollable and places the ten editors in rows 0 to 9 of
        /// column 0. Layout is suspended and BeginInit is called before any property is set, so
        /// each editor applies its settings only once, at EndInit and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateBookmarkActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._alert = new Garvanex.Controls.UserControls.CscCheckBox();
            this._severity = new Garvanex.Controls.UserControls.CscGridLookupEditBox();
            this._sendTo = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._description = new Garvanex.Controls.UserControls.CscMemoBox();
            this._requestTimeOut = new Garvanex.Controls.UserControls.CscTextBox();
            this._bookmarkTitle = new Garvanex.Controls.UserControls.CscTextBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._requestUserDescription = new Garvanex.Controls.UserControls.CscCheckBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._alert.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._requestTimeOut.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bookmarkTitle.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._requestUserDescription.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._alert, 0, 9);
            this.Table.Controls.Add(this._severity, 0, 5);
            this.Table.Controls.Add(this._sendTo, 0, 8);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._description, 0, 4);
            this.Table.Controls.Add(this._requestTimeOut, 0, 7);
            this.Table.Controls.Add(this._bookmarkTitle, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Controls.Add(this._requestUserDescription, 0, 6);
            this.Table.Name = "Table";
            // 
            // _alert
            // 
            this._alert.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_alert.Appearance.BackColor")));
            this._alert.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._alert, "_alert");
            this._alert.Checked = false;
            this._alert.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_alert.CheckEditProperties.AutoHeight")));
            this._alert.CheckEditProperties.AutoWidth = true;
            this._alert.CheckEditProperties.Caption = resources.GetString("_alert.CheckEditProperties.Caption");
            this._alert.CheckEditProperties.FullFocusRect = true;
            this._alert.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Thin | DevExpress.XtraEditors.Controls.CheckStyles.Hot) 
            | DevExpress.XtraEditors.Controls.CheckStyles.ThinHot)));
            this._alert.IsDescriptionVisible = true;
            this._alert.Name = "_alert";
            // 
            // _severity
            // 
            resources.ApplyResources(this._severity, "_severity");
            this._severity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._severity.Name = "_severity";
            // 
            // _sendTo
            // 
            resources.ApplyResources(this._sendTo, "_sendTo");
            this._sendTo.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._sendTo.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._sendTo.IconTextEditProperties.Image = null;
            this._sendTo.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._sendTo.IconTextEditProperties.ReadOnly = true;
            this._sendTo.IsButtonVisible = true;
            this._sendTo.Name = "_sendTo";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _description
            // 
            resources.ApplyResources(this._description, "_description");
            this._description.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._description.Name = "_description";
            // 
            // _requestTimeOut
            // 
            resources.ApplyResources(this._requestTimeOut, "_requestTimeOut");
            this._requestTimeOut.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._requestTimeOut.Name = "_requestTimeOut";
            // 
            // _bookmarkTitle
            // 
            resources.ApplyResources(this._bookmarkTitle, "_bookmarkTitle");
            this._bookmarkTitle.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._bookmarkTitle.Name = "_bookmarkTitle";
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
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // _requestUserDescription
            // 
            this._requestUserDescription.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_requestUserDescription.Appearance.BackColor")));
            this._requestUserDescription.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._requestUserDescription, "_requestUserDescription");
            this._requestUserDescription.Checked = false;
            this._requestUserDescription.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_requestUserDescription.CheckEditProperties.AutoHeight")));
            this._requestUserDescription.CheckEditProperties.AutoWidth = true;
            this._requestUserDescription.CheckEditProperties.Caption = resources.GetString("_requestUserDescription.CheckEditProperties.Caption");
            this._requestUserDescription.CheckEditProperties.FullFocusRect = true;
            this._requestUserDescription.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Thin | DevExpress.XtraEditors.Controls.CheckStyles.Hot) 
            | DevExpress.XtraEditors.Controls.CheckStyles.ThinHot)));
            this._requestUserDescription.IsDescriptionVisible = true;
            this._requestUserDescription.Name = "_requestUserDescription";
            // 
            // CreateBookmarkActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "CreateBookmarkActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._alert.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sendTo.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._description.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._requestTimeOut.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bookmarkTitle.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._requestUserDescription.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}

/*
 * Shows a dialog for linking a folder, with a read-only folder picker, a checkbox for editing in
 * the folder, and two checkboxes for viewing and editing in subfolders. The constructor builds the
 * controls, names LinkFolderDialogViewModel as the view model type and defers all wiring to the
 * ViewModelBinding event. When that event fires, the handler binds each control to a view model
 * property or command. InitializeView is called separately to size the dialog, and the footer
 * supplies the accept and cancel buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Controls;
using Orientation = Garvanex.Controls.Editors.Orientation;

namespace Garvanex.Shell.Views.Common.Folders
{
    public class LinkFolderDialogView : 
        CscXtraView,
        IDialogView,
        IInitializeView
    {
        private IContainer components;
        private DialogViewFooterControl _footer;
        private CscViewHeaderControl _header;
        private CscScrollableControl _container;
        private CscTableLayoutPanel _innerTableLayout;
        private CscLine line1;
        private CscCheckBox _visibleToSubfolders;
        private CscCheckBox _editableToSubfolders;
        private CscCheckBox _editable;
        private CscIconEditBox _folderId;
        private CscLabel _subfoldersLabel;

        /// <summary>
        /// Stays Size.Empty until InitializeView runs.
        /// </summary>
        public Size InitialSize { get; protected set; } = Size.Empty;

        #region Constructor(s)

        public LinkFolderDialogView()
        {
            InitializeComponent();

            ViewModelType = typeof(LinkFolderDialogViewModel);
            // Bindings need a view model instance, so they are attached in the handler rather than
            // here.
            ViewModelBinding += LinkFolderDialogView_ViewModelBinding;
        }

        #endregion

        #region IDialogView implementation

        public IDialogViewModel? DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl? AcceptButton => _footer.OkButton;

        public IButtonControl? CancelButton => _footer.CancelButton;

        #endregion

        #region IInitializeView implementation

        public void InitializeView(
            Size proposedSize,
            Size maximumSize)
        {
            // The cap is 80% of each dimension of maximumSize, truncated by the int cast; for
            // example, 1000x750 gives a cap of 800x600.
            InitialSize = GetPreferredSize(proposedSize)
             .WithConstraint(
                 new Size(
                     (int)(maximumSize.Width * 0.8),
                     (int)(maximumSize.Height * 0.8)));

            Size = InitialSize;
        }

        #endregion

        #region Event Handlers

        private void LinkFolderDialogView_ViewModelBinding(
            object? sender,
            EventArgs e)
        {
            // This cast relies on the ViewModelType set in the constructor and throws if the view
            // model is another type.
            var vm = (LinkFolderDialogViewModel)ViewModel!;

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            // FolderId is cast to int for the resource-id binding. The edit is read-only, so the
            // folder changes only through SelectFolderCommand on the button bound next.
            ControlBindings
                .BindResourceId(
                    _folderId.CscIconTextEditButton.IconTextEdit,
                    vm,
                    x => (int) x.FolderId);

            ControlBindings
                .AddCommandBinding(
                    _folderId.CscIconTextEditButton.SimpleButton,
                    vm.SelectFolderCommand);

            ControlBindings
                .AddBinding(
                    _editable.Edit,
                    x => x.EditValue,
                    vm,
                    x => x.IsEditable);

            ControlBindings
                .AddBinding(
                    _visibleToSubfolders.Edit,
                    x => x.EditValue,
                    vm,
                    x => x.IsVisibleToSubfolders);

            ControlBindings
                .AddBinding(
                    _editableToSubfolders.Edit,
                    x => x.EditValue,
                    vm,
                    x => x.IsEditableToSubfolders);

            ControlBindings.AddCommandBinding(
                _footer.OkButton,
                vm.OkCommand);

            ControlBindings.AddCommandBinding(
                _footer.CancelButton,
                vm.CancelCommand);

            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                });

            // Maps the property name to the on-screen caption "Folder" so the view model can name
            // the field by what the user sees.
            vm.FieldNames["FolderId"] = _folderId.Caption;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is only non-null once InitializeComponent has run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out a one-column table with the folder picker in row 0, the folder checkbox in row
        /// 1, the Subfolders label in row 2, a line in row 3 and the subfolder checkboxes in rows 4
        /// and 5. Layout stays suspended until every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _container = new CscScrollableControl();
            _innerTableLayout = new CscTableLayoutPanel();
            line1 = new CscLine();
            _visibleToSubfolders = new CscCheckBox();
            _editableToSubfolders = new CscCheckBox();
            _editable = new CscCheckBox();
            _folderId = new CscIconEditBox();
            _subfoldersLabel = new CscLabel();
            _footer = new DialogViewFooterControl();
            _header = new CscViewHeaderControl();
            _container.Panel.SuspendLayout();
            _container.SuspendLayout();
            _innerTableLayout.SuspendLayout();
            ((ISupportInitialize)(_visibleToSubfolders.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(_editableToSubfolders.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(_editable.CheckEditProperties)).BeginInit();
            ((ISupportInitialize)(_folderId.IconTextEditProperties)).BeginInit();
            _footer.SuspendLayout();
            SuspendLayout();
            // 
            // _container
            // 
            _container.AutoSize = true;
            _container.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _container.BackColor = Color.Transparent;
            _container.BestSize = new Size(400, 0);
            _container.Dock = DockStyle.Fill;
            _container.Location = new Point(0, 51);
            _container.Margin = new Padding(0);
            _container.Name = "_container";
            // 
            // _container.Panel
            // 
            _container.Panel.BackColor = Color.Transparent;
            _container.Panel.Controls.Add(_innerTableLayout);
            _container.Size = new Size(394, 202);
            _container.TabIndex = 8;
            // 
            // _innerTableLayout
            // 
            _innerTableLayout.AutoSize = true;
            _innerTableLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _innerTableLayout.ColumnCount = 1;
            _innerTableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _innerTableLayout.Controls.Add(line1, 0, 3);
            _innerTableLayout.Controls.Add(_visibleToSubfolders, 0, 4);
            _innerTableLayout.Controls.Add(_editableToSubfolders, 0, 5);
            _innerTableLayout.Controls.Add(_editable, 0, 1);
            _innerTableLayout.Controls.Add(_folderId, 0, 0);
            _innerTableLayout.Controls.Add(_subfoldersLabel, 0, 2);
            _innerTableLayout.Dock = DockStyle.Top;
            _innerTableLayout.LineColor = Color.Empty;
            _innerTableLayout.LineWidth = 0F;
            _innerTableLayout.Location = new Point(0, 0);
            _innerTableLayout.Margin = new Padding(0);
            _innerTableLayout.Name = "_innerTableLayout";
            _innerTableLayout.Padding = new Padding(5);
            _innerTableLayout.RowCount = 6;
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle());
            _innerTableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _innerTableLayout.Size = new Size(377, 306);
            _innerTableLayout.TabIndex = 8;
            // 
            // line1
            // 
            line1.AutoSize = true;
            line1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            line1.LineWidth = 1;
            line1.Location = new Point(5, 185);
            line1.Margin = new Padding(0, 0, 0, 5);
            line1.Name = "line1";
            line1.Orientation = Orientation.Horizontal;
            line1.Size = new Size(367, 1);
            line1.TabIndex = 10;
            // 
            // _visibleToSubfolders
            // 
            _visibleToSubfolders.AutoSize = true;
            _visibleToSubfolders.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _visibleToSubfolders.Caption = "View";
            _visibleToSubfolders.Checked = false;
            _visibleToSubfolders.CheckEditProperties.Caption = "View";
            _visibleToSubfolders.CheckStyle = (CheckStyles)(-2);
            _visibleToSubfolders.Description = "Check to make the resource visible in the subfolders";
            _visibleToSubfolders.Dock = DockStyle.Top;
            _visibleToSubfolders.IsDescriptionVisible = true;
            _visibleToSubfolders.Location = new Point(10, 196);
            _visibleToSubfolders.Margin = new Padding(5);
            _visibleToSubfolders.Name = "_visibleToSubfolders";
            _visibleToSubfolders.Size = new Size(357, 45);
            _visibleToSubfolders.TabIndex = 8;
            // 
            // _editableToSubfolders
            // 
            _editableToSubfolders.AutoSize = true;
            _editableToSubfolders.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _editableToSubfolders.Caption = "Edit";
            _editableToSubfolders.Checked = false;
            _editableToSubfolders.CheckEditProperties.Caption = "Edit";
            _editableToSubfolders.CheckStyle = (CheckStyles)(-2);
            _editableToSubfolders.Description = "Check to allow to edit the resource in the subfolders";
            _editableToSubfolders.Dock = DockStyle.Top;
            _editableToSubfolders.IsDescriptionVisible = true;
            _editableToSubfolders.Location = new Point(10, 251);
            _editableToSubfolders.Margin = new Padding(5);
            _editableToSubfolders.Name = "_editableToSubfolders";
            _editableToSubfolders.Size = new Size(357, 45);
            _editableToSubfolders.TabIndex = 7;
            // 
            // _editable
            // 
            _editable.AutoSize = true;
            _editable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _editable.Caption = "Edit";
            _editable.Checked = false;
            _editable.CheckEditProperties.Caption = "Edit";
            _editable.CheckStyle = (CheckStyles)(-2);
            _editable.Description = "Check to allow to edit the resource in the folder";
            _editable.Dock = DockStyle.Top;
            _editable.IsDescriptionVisible = true;
            _editable.Location = new Point(10, 95);
            _editable.Margin = new Padding(5);
            _editable.Name = "_editable";
            _editable.Size = new Size(357, 45);
            _editable.TabIndex = 6;
            // 
            // _folderId
            // 
            _folderId.AutoSize = true;
            _folderId.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _folderId.ButtonText = "Change...";
            _folderId.Caption = "Folder";
            _folderId.Description = "Linked folder";
            _folderId.Dock = DockStyle.Top;
            _folderId.EditMaximumSize = new Size(380, 0);
            _folderId.IconTextEditButtonMaximumSize = new Size(0, 0);
            _folderId.IconTextEditProperties.Image = null;
            _folderId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _folderId.IconTextEditProperties.ReadOnly = true;
            _folderId.IsButtonVisible = true;
            _folderId.Location = new Point(10, 10);
            _folderId.Margin = new Padding(5);
            _folderId.Name = "_folderId";
            _folderId.Size = new Size(357, 75);
            _folderId.TabIndex = 0;
            // 
            // _subfoldersLabel
            // 
            _subfoldersLabel.CscControlProperties.ControlStyle = ControlStyleKind.SectionTitle;
            _subfoldersLabel.CscControlProperties.UiStyleConrtollerStyle = Style.Title;
            _subfoldersLabel.Dock = DockStyle.Top;
            _subfoldersLabel.Location = new Point(10, 155);
            _subfoldersLabel.Margin = new Padding(5, 10, 0, 0);
            _subfoldersLabel.MinimumSize = new Size(0, 30);
            _subfoldersLabel.Name = "_subfoldersLabel";
            _subfoldersLabel.Size = new Size(71, 30);
            _subfoldersLabel.TabIndex = 9;
            _subfoldersLabel.Text = "Subfolders";
            // 
            // _footer
            // 
            _footer.AutoSize = true;
            _footer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Dock = DockStyle.Bottom;
            _footer.Location = new Point(0, 253);
            _footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            _footer.Panel.AutoSize = true;
            _footer.Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Panel.BackColor = Color.WhiteSmoke;
            _footer.Panel.Dock = DockStyle.Fill;
            _footer.Panel.Location = new Point(0, 1);
            _footer.Panel.Margin = new Padding(0);
            _footer.Panel.Name = "Panel";
            _footer.Panel.Size = new Size(394, 60);
            _footer.Panel.TabIndex = 1;
            _footer.Size = new Size(394, 61);
            _footer.TabIndex = 6;
            // 
            // _header
            // 
            _header.AutoSize = true;
            _header.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // 
            // _header.Panel
            // 
            _header.ControlPanel.AutoSize = true;
            _header.ControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _header.ControlPanel.Dock = DockStyle.Fill;
            _header.ControlPanel.Location = new Point(0, 0);
            _header.ControlPanel.Margin = new Padding(0);
            _header.ControlPanel.MinimumSize = new Size(10, 0);
            _header.ControlPanel.Name = "Panel";
            _header.ControlPanel.Size = new Size(10, 30);
            _header.ControlPanel.TabIndex = 17;
            _header.Dock = DockStyle.Top;
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Dialog;
            _header.IsFormHeader = true;
            _header.Location = new Point(0, 0);
            _header.Margin = new Padding(0);
            _header.Name = "_header";
            _header.Size = new Size(394, 51);
            _header.TabIndex = 5;
            _header.Text = "Link";
            // 
            // LinkFolderDialogView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(_container);
            Controls.Add(_footer);
            Controls.Add(_header);
            Margin = new Padding(0);
            Name = "LinkFolderDialogView";
            Size = new Size(394, 314);
            _container.Panel.ResumeLayout(false);
            _container.Panel.PerformLayout();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _innerTableLayout.ResumeLayout(false);
            _innerTableLayout.PerformLayout();
            ((ISupportInitialize)(_visibleToSubfolders.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(_editableToSubfolders.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(_editable.CheckEditProperties)).EndInit();
            ((ISupportInitialize)(_folderId.IconTextEditProperties)).EndInit();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

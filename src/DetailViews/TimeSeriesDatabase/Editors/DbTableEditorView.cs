/*
 * Provides the editor panel for one time-series database table: a read-only, formatted table
 * identifier, editable display name and alias fields, and Apply and Cancel buttons. BindViewModel
 * wires these controls to a DbTableEditorViewModel, and UnbindViewModel clears them again. A focus
 * handler created in the constructor intercepts clicks while the view is bound and blocks them if
 * validation fails or the view model still holds unsaved changes.
 */
using System.ComponentModel;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
    public class DbTableEditorView : CscXtraView 
    {
        public DbTableEditorView()
        {
            InitializeComponent();
            var controlFocusHandler = new ControlFocusHandler
            {
                Owner = this
            };
            // Routes each message the focus handler filters through controlFocusHandler_Clicking,
            // which may cancel it.
            controlFocusHandler.ControlMessageFilter += controlFocusHandler_Clicking;
        }

        /// <summary>
        /// Checks run in order: an unbound view or an already handled message passes untouched. A
        /// failed Validate cancels the message without marking it handled. A view model that is not
        /// a ChangeableViewModel lets it through. Pending changes show a warning, then cancel the
        /// message and mark it handled.
        /// </summary>
        private void controlFocusHandler_Clicking(object sender, ControlMessageEventArgs e)
        {
            if (!IsBound)
                return;

            if (e.Handled)
                return;

            e.Cancel = !Validate();
            if (e.Cancel)
                return;

            ChangeableViewModel vm = ViewModel as ChangeableViewModel;
            if (vm == null)
                return;

            if (vm.IsChanged)
            {
                DialogUtils.ShowWarning("Item is not saved.", "You need to complete the editing of the selected item to proceed. ", Properties.Resources.Dialog_Caption_Warning);
                e.Cancel = true;
                e.Handled = true;
            }
        }

        protected override void BindViewModel()
        {
            // The cast throws if ViewModel is any other type, so this view requires a
            // DbTableEditorViewModel.
            var viewModel = (DbTableEditorViewModel)ViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = viewModel
            });

            // One-way binding: TableName flows into the editor, formatted with TableUidFormatter,
            // and is never written back; the designer also makes this editor read-only.
            ControlBindings.AddOneWayBinding<CscTextEdit, object, DbTableEditorViewModel, string>(_tableUid.Edit, x => x.EditValue,
                                                                              viewModel, x => x.TableName, x => x.FormatWith(TimerSeriesDatabaseHelpers.TableUidFormatter));

            ControlBindings.AddBinding<CscTextEdit, object, DbTableEditorViewModel,string>(_title.Edit, x => x.EditValue, viewModel, x => x.DisplayName );
            ControlBindings.BindIsChanged(_title.Edit, viewModel, x => x.DisplayName);

            ControlBindings.AddBinding<CscTextEdit, object, DbTableEditorViewModel, string>(_alias.Edit, x => x.EditValue, viewModel, x => x.TableAlias);
            ControlBindings.BindIsChanged(_alias.Edit, viewModel, x => x.TableAlias);
            
            // The Apply button's text follows IsNew, choosing the add-text resource for new items
            // and the other resource otherwise.
            ControlBindings.AddActionBinding<CscSimpleButton, DbTableEditorViewModel,bool >(_apply, viewModel, x=> x.IsNew,(c,f)=>c.Text = f.IsNew ? Properties.Resources.DirectoryEditorView_AddButtonText_IsNew : Properties.Resources.DirectoryEditorView_AddButtonText_IsNotNew);

            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});

            // Keys must match the view model property names, so renaming DisplayName or TableAlias
            // requires changing these strings too.
            viewModel.FieldNames["DisplayName"] = _title.Caption;
            viewModel.FieldNames["TableAlias"] = _alias.Caption;
            
        }

        protected override void UnbindViewModel()
        {
            // Empties the binding set that BindViewModel built, so a later bind starts from
            // nothing.
            ControlBindings.Clear();
        }

        #region Auto Generated Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: _tableUid is in row 0, _title in row 1 and _alias in row 2 of the inner
        /// table.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbTableEditorView));
            this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._alias = new Garvanex.Controls.UserControls.CscTextBox();
            this._tableUid = new Garvanex.Controls.UserControls.CscTextBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._botomLine = new Garvanex.Controls.UserControls.CscLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._alias.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tableUid.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._commandFlowLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._alias, 0, 2);
            this._innerTableLayout.Controls.Add(this._tableUid, 0, 0);
            this._innerTableLayout.Controls.Add(this._title, 0, 1);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _alias
            // 
            resources.ApplyResources(this._alias, "_alias");
            this._alias.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._alias.Name = "_alias";
            this._alias.TextEditProperties.UseChangedBackColor = true;
            // 
            // _tableUid
            // 
            resources.ApplyResources(this._tableUid, "_tableUid");
            this._tableUid.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._tableUid.Name = "_tableUid";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)(this._tableUid.TextEditProperties)).ReadOnly = true;
            this._tableUid.TextEditProperties.UseChangedBackColor = true;
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.Name = "_title";
            this._title.TextEditProperties.UseChangedBackColor = true;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLarger;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Positive;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DefaultBoolean.True;
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Positive;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PanelLarger;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommonCaption;
            this._caption.Name = "_caption";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._botomLine);
            this.Controls.Add(this._commandFlowLayout);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "DbTableEditorView";
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._alias.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tableUid.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds the designer-created components; Dispose releases them only when disposing is
        /// true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.CscLabel _caption;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.CscSimpleButton _apply;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.UserControls.CscLine _botomLine;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscTextBox _tableUid;
        private Garvanex.Controls.UserControls.CscTextBox _alias;
    }
}

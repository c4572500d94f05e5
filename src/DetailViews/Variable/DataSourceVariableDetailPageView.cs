/*
 * Shows and edits a data-source variable through a scrolling five-row form: title, data source,
 * variable, value type and data id. The constructor prepares the value-type lookup and names the
 * view model type. The bindings are built in OnViewModelBinding once a view model exists. Data
 * source and variable are read-only edits that the user changes only through their buttons, which
 * run the view model's selection commands. Captions from the form are handed to the view model so
 * that its validation errors can name the field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Variable
{
    public class DataSourceVariableDetailPageView : DetailPageView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only the lookup's display behaviour is set here; its list of entries comes from the view
        /// model and is filled in OnViewModelBinding.
        /// </summary>
        public DataSourceVariableDetailPageView()
        {
            InitializeComponent();
            LookupHelpers.DefaultUi(_valueType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_valueType.LookUpEdit.Properties);
            _valueType.LookUpEdit.HandleEmptyText = true;
            _valueType.LookUpEdit.HandleNotInList = true;
            ViewModelType = typeof(DataSourceVariableDetailPageViewModel);
            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Runs after ViewModel has been assigned, and the cast assumes it is of the type set in
        /// the constructor.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            DataSourceVariableDetailPageViewModel viewModel = (DataSourceVariableDetailPageViewModel)ViewModel;

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // A ParentId of 0 means no data source, so the edit shows the None resource and the
            // icon binding below gives no image. Otherwise the edit shows the resource's display
            // name and the 16-pixel icon of its image type from the session cache.
            ControlBindings.AddOneWayBinding(_dataSource.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.ParentId,
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter, null));
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_dataSource.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.ParentId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            // ParentId changes only inside the command, so the control is updated once the command
            // has executed.
            ControlBindings.AddCommandBinding(_dataSource.CscIconTextEditButton.SimpleButton, viewModel.SelectParentIdCommand, BindingOptions.UpdateControlOnExecuted);

            ControlBindings.AddOneWayBinding(_variable.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.VariableDef,
                x => x == null ? Resources.None : x.Name);
            ControlBindings.AddCommandBinding(_variable.CscIconTextEditButton.SimpleButton, viewModel.SelectVariableCommand, BindingOptions.UpdateControlOnExecuted);

            // The entries are the view model's allowed value types, formatted as enum display
            // names, and the two-way binding below selects among them.
            _valueType.LookUpEdit.Properties.DataSource = viewModel.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(_valueType.LookUpEdit, x => x.EditValue, viewModel, x => x.ValueType);

            ControlBindings.AddBinding(_dataId.TextEdit, x => x.EditValue, viewModel, x => x.VariableDataId);

            // Only these three properties get captions here, keyed by property name, for the error
            // manager registered next.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(viewModel.ParentId)] = _dataSource.Caption;
            viewModel.FieldNames[nameof(viewModel.VariableDef)] = _variable.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows are filled top-down as title 0, data source 1, variable 2, value type 3 and data id
        /// 4. Every edit is capped at 380 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (DataSourceVariableDetailPageView));
            _container = new Garvanex.Controls.Controls.CscScrollableControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _valueType = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            _variable = new Garvanex.Controls.UserControls.CscIconEditBox();
            _dataSource = new Garvanex.Controls.UserControls.CscIconEditBox();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            _dataId = new Garvanex.Controls.UserControls.CscTextBox();
            _container.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_valueType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_variable.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_dataSource.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_dataId.TextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // Header.Panel
            // 
            resources.ApplyResources(Header.ControlPanel, "Header.Panel");
            // 
            // Header
            // 
            resources.ApplyResources(Header, "Header");
            // 
            // _container
            // 
            _container.Control = _table;
            _container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            _container.Panel.Controls.Add(_table);
            resources.ApplyResources(_container, "_container");
            _container.Name = "_container";
            _container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.BackColor = System.Drawing.Color.Transparent;
            _table.Controls.Add(_dataId, 0, 4);
            _table.Controls.Add(_valueType, 0, 3);
            _table.Controls.Add(_variable, 0, 2);
            _table.Controls.Add(_dataSource, 0, 1);
            _table.Controls.Add(_title, 0, 0);
            _table.Name = "_table";
            // 
            // _valueType
            // 
            resources.ApplyResources(_valueType, "_valueType");
            _valueType.EditMaximumSize = new System.Drawing.Size(380, 0);
            // 
            // _valueType.LookUpEditProperties
            // 
            _valueType.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_valueType.LookUpEditProperties.AutoHeight")));
            _valueType.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_valueType.LookUpEditProperties.Buttons"))))});
            _valueType.Name = "_valueType";
            // 
            // _variable
            // 
            resources.ApplyResources(_variable, "_variable");
            _variable.EditMaximumSize = new System.Drawing.Size(380, 0);
            _variable.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _variable.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _variable.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _variable.IconTextEditProperties.ReadOnly = true;
            _variable.IsButtonVisible = true;
            _variable.Name = "_variable";
            // 
            // _dataSource
            // 
            resources.ApplyResources(_dataSource, "_dataSource");
            _dataSource.EditMaximumSize = new System.Drawing.Size(380, 0);
            _dataSource.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _dataSource.IconTextEditProperties.Image = ((System.Drawing.Image)(null));
            _dataSource.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _dataSource.IconTextEditProperties.ReadOnly = true;
            _dataSource.IsButtonVisible = true;
            _dataSource.Name = "_dataSource";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _dataId
            // 
            resources.ApplyResources(_dataId, "_dataId");
            _dataId.EditMaximumSize = new System.Drawing.Size(380, 0);
            _dataId.Name = "_dataId";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_container);
            Name = "DataSourceVariableDetailPageView";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(_container, 0);
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_valueType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_variable.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_dataSource.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_dataId.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _dataSource;
        private Garvanex.Controls.UserControls.CscIconEditBox _variable;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _valueType;
        private Garvanex.Controls.UserControls.CscTextBox _dataId;
    }
}

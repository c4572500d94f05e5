using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;

using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Csc.Views;

using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    public class AccessControlConfigDetailPageView : CscXtraView
    {
        #region Fields

        private IContainer components = null;
        private CscScrollableControl _container;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscLookupEditBox _type;
        public CscViewHeaderControl Header;
        private CscCheckBox _merge;
        private PlaceHolderView _placeHolder;

        #endregion

        #region Constructor

        public AccessControlConfigDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += ReportDetailPageView_ViewModelUnbinding;
            LookupHelpers.DefaultUi((RepositoryItemLookUpEdit) _type.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry((RepositoryItemLookUpEdit) _type.LookUpEdit.Properties);
            _type.LookUpEdit.HandleEmptyText = true;
            _type.LookUpEdit.HandleNotInList = true;
            _placeHolder.AutoSize = true;
        }

        #endregion

        #region Binding methods

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (AccessControlConfigViewModel) ((GarvanexPageViewModel)ViewModel).ParentViewModel;
            _type.LookUpEdit.Properties.DataSource = vm.AccessControlTypeList.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.AddBinding(_type.Edit, x => x.EditValue, vm, x => x.AccessControlType);
            ControlBindings.AddBinding(_type.Edit, x => x.Enabled, vm, x => x.IsNew);
            ControlBindings.AddOneWayBinding(_placeHolder, x => x.ViewModel, vm, x => x.ConfigModel);
            ControlBindings.AddBinding(_merge.Edit, x => x.EditValue, vm, x => x.MergeDoors);

            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
            vm.FieldNames[nameof(vm.MergeDoors)] = _merge.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            _type.LookUpEdit.Properties.DataSource = null;
            ControlBindings.Clear();
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessControlConfigDetailPageView));
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._merge = new Garvanex.Controls.UserControls.CscCheckBox();
            this._type = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._placeHolder = new Csc.Views.PlaceHolderView();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._merge.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Detailed;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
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
            this._table.Controls.Add(this._merge, 0, 3);
            this._table.Controls.Add(this._type, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._placeHolder, 0, 2);
            this._table.Name = "_table";
            // 
            // _merge
            // 
            resources.ApplyResources(this._merge, "_merge");
            this._merge.Checked = false;
            this._merge.CheckEditProperties.Caption = resources.GetString("_merge.CheckEditProperties.Caption");
            this._merge.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this._merge.IsDescriptionVisible = true;
            this._merge.Name = "_merge";
            // 
            // _type
            // 
            resources.ApplyResources(this._type, "_type");
            this._type.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._type.Name = "_type";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _placeHolder
            // 
            resources.ApplyResources(this._placeHolder, "_placeHolder");
            this._placeHolder.Name = "_placeHolder";
            this._placeHolder.UseDefaultBindings = true;
            // 
            // AccessControlConfigDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Controls.Add(this.Header);
            this.Name = "AccessControlConfigDetailPageView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._merge.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

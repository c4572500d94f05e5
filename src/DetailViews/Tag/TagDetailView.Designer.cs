namespace Garvanex.Shell.Views.DetailViews.Tag
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Layouts;
    using Garvanex.Controls.UserControls;
    using Csc.Infrastructure.Bindings;

    partial class TagDetailView
    {
        private IContainer components = null;
        private CscTableLayoutPanel _table;
        private CscTextBox _title;
        private CscWrapper _colorWrapper;
        private CscSolidColorEdit _color;
        private CscWrapper _flagsWrapper;
        private CscFlowLayoutPanel cscFlowLayoutPanel1;
        private CscCheckEdit _flagsLPR;
        private CscCheckEdit _flagsFR;

        public TagDetailView()
        {
            this.InitializeComponent();
            ViewModelBinding += this.OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (TagDetailViewModel)ViewModel;

            this.ControlBindings.AddBinding(
                this._title.TextEdit,
                x => x.EditValue,
                vm,
                x => x.Title);

            this.ControlBindings.AddBinding(
                this._color,
                x => x.EditValue,
                vm,
                x => x.Color);

            this.ControlBindings.AddBinding(
                this._flagsLPR,
                x => x.EditValue,
                vm,
                x => x.IsLpr);

            this.ControlBindings.AddBinding(
                this._flagsFR,
                x => x.EditValue,
                vm,
                x => x.IsFr);

            this.ControlBindings.Register(
                new global::Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = this.ViewModel });
            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagDetailView));
            this._colorWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._color = new Garvanex.Controls.Controls.CscSolidColorEdit();
            this._flagsWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this.cscFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._flagsLPR = new Garvanex.Controls.Controls.CscCheckEdit();
            this._flagsFR = new Garvanex.Controls.Controls.CscCheckEdit();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._flagsWrapper.Panel.SuspendLayout();
            this._flagsWrapper.SuspendLayout();
            this.cscFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            this._color.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._color.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Panel;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons")))),
            });
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _flagsWrapper
            // 
            resources.ApplyResources(this._flagsWrapper, "_flagsWrapper");
            this._flagsWrapper.Name = "_flagsWrapper";
            // 
            // _flagsWrapper.Panel
            // 
            resources.ApplyResources(this._flagsWrapper.Panel, "_flagsWrapper.Panel");
            this._flagsWrapper.Panel.Controls.Add(this.cscFlowLayoutPanel1);
            this._flagsWrapper.Panel.Name = "Panel";
            this._flagsWrapper.PanelDockStyle = null;
            // 
            // cscFlowLayoutPanel1
            // 
            resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
            this.cscFlowLayoutPanel1.Controls.Add(this._flagsLPR);
            this.cscFlowLayoutPanel1.Controls.Add(this._flagsFR);
            this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
            // 
            // _flagsLPR
            // 
            this._flagsLPR.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._flagsLPR.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._flagsLPR, "_flagsLPR");
            this._flagsLPR.Name = "_flagsLPR";
            this._flagsLPR.Properties.AutoWidth = true;
            this._flagsLPR.Properties.Caption = resources.GetString("_flagsLPR.Properties.Caption");
            // 
            // _flagsFR
            // 
            this._flagsFR.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._flagsFR.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._flagsFR, "_flagsFR");
            this._flagsFR.Name = "_flagsFR";
            this._flagsFR.Properties.AutoWidth = true;
            this._flagsFR.Properties.Caption = resources.GetString("_flagsFR.Properties.Caption");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._colorWrapper, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._flagsWrapper, 0, 2);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "TagDetailView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._flagsWrapper.Panel.ResumeLayout(false);
            this._flagsWrapper.Panel.PerformLayout();
            this._flagsWrapper.ResumeLayout(false);
            this._flagsWrapper.PerformLayout();
            this.cscFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._flagsLPR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._flagsFR.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

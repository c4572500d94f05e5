namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    public partial class VariableDetailPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableDetailPageView));
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._typeWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._type = new Garvanex.Controls.Controls.CscLookupEdit();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            this._typeWrapper.Panel.SuspendLayout();
            this._typeWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._type.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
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
            this._table.Controls.Add(this._typeWrapper, 0, 0);
            this._table.Controls.Add(this._title, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _typeWrapper
            // 
            resources.ApplyResources(this._typeWrapper, "_typeWrapper");
            this._typeWrapper.Name = "_typeWrapper";
            // 
            // _typeWrapper.Panel
            // 
            this._typeWrapper.Panel.Controls.Add(this._type);
            // 
            // _type
            // 
            this._type.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._type.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Hand;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            this._type.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            this._type.Properties.EmptyText = "";
            this._type.Properties.HandleEmptyText = true;
            this._type.Properties.HandleNotInList = true;
            this._type.Properties.NullText = resources.GetString("_type.Properties.NullText");
            this._type.Properties.ReadOnly = true;
            this._type.Properties.UseReadOnlyAppearance = false;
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
            this.Controls.Add(this._container);
            this.Name = "VariableDetailPageView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._typeWrapper.Panel.ResumeLayout(false);
            this._typeWrapper.ResumeLayout(false);
            this._typeWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._type.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion



        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _typeWrapper;
        private Garvanex.Controls.Controls.CscLookupEdit _type;
    }
}

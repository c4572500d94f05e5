namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    partial class AutomatedBackupStatusPageView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _next;
        private Garvanex.Controls.UserControls.CscTextBox _last;
        private System.Windows.Forms.Panel Panel;
        private Garvanex.Controls.Controls.CscLabel _lastResult;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(AutomatedBackupStatusPageView));
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            _scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _last = new Garvanex.Controls.UserControls.CscTextBox();
            _next = new Garvanex.Controls.UserControls.CscTextBox();
            _lastResult = new Garvanex.Controls.Controls.CscLabel();
            Panel = new System.Windows.Forms.Panel();
            _scrollable.SuspendLayout();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_last.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_next.TextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // _header
            // 
            res.ApplyResources(_header, "_header");
            // 
            // _header.ControlPanel
            // 
            res.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.HeaderAnd;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            // 
            // _scrollable
            // 
            _scrollable.Control = _table;
            _scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Fill;
            _scrollable.Panel.Controls.Add(_table);
            res.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            _scrollable.TabStop = false;
            // 
            // _table
            // 
            res.ApplyResources(_table, "_table");
            _table.Controls.Add(_last, 0, 1);
            _table.Controls.Add(_next, 0, 0);
            _table.Controls.Add(_lastResult, 0, 2);
            _table.Name = "_table";
            // 
            // _last
            // 
            res.ApplyResources(_last, "_last");
            _last.EditMaximumSize = new System.Drawing.Size(380, 0);
            _last.Name = "_last";
            _last.TextEditProperties.AutoHeight = (bool)res.GetObject("_last.TextEditProperties.AutoHeight");
            _last.TextEditProperties.NullText = res.GetString("_last.TextEditProperties.NullText");
            _last.TextEditProperties.NullValuePrompt = res.GetString("_last.TextEditProperties.NullValuePrompt");
            _last.TextEditProperties.ReadOnly = true;
            _last.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _next
            // 
            res.ApplyResources(_next, "_next");
            _next.EditMaximumSize = new System.Drawing.Size(380, 0);
            _next.Name = "_next";
            _next.TextEditProperties.AutoHeight = (bool)res.GetObject("_next.TextEditProperties.AutoHeight");
            _next.TextEditProperties.NullText = res.GetString("_next.TextEditProperties.NullText");
            _next.TextEditProperties.NullValuePrompt = res.GetString("_next.TextEditProperties.NullValuePrompt");
            _next.TextEditProperties.ReadOnly = true;
            _next.TextEditProperties.ShowNullValuePromptWhenFocused = true;
            // 
            // _lastResult
            // 
            _lastResult.AllowHtmlString = true;
            res.ApplyResources(_lastResult, "_lastResult");
            _lastResult.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentAndVisible;
            _lastResult.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Transparent;
            _lastResult.Name = "_lastResult";
            // 
            // Panel
            // 
            res.ApplyResources(Panel, "Panel");
            Panel.Name = "Panel";
            // 
            // AutomatedBackupStatusPageView
            // 
            res.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(_header);
            Name = "AutomatedBackupStatusPageView";
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_last.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_next.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

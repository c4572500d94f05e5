namespace Garvanex.Shell.Views.DetailViews.Action
{
	partial class WriteToApplicationLogActionDetailView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteToApplicationLogActionDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._logMessage = new Garvanex.Controls.UserControls.CscMemoBox();
			this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._actionType, 0, 0);
			this._table.Controls.Add(this._title, 0, 1);
			this._table.Controls.Add(this._logMessage, 0, 3);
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
			// _logMessage
			// 
			resources.ApplyResources(this._logMessage, "_logMessage");
			this._logMessage.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._logMessage.MemoEditProperties.PreferredHeightLinesCount = 6;
			this._logMessage.Name = "_logMessage";
			// 
			// _actionType
			// 
			resources.ApplyResources(this._actionType, "_actionType");
			this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._actionType.IconTextEditProperties.Image = null;
			this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Far;
			this._actionType.IconTextEditProperties.ReadOnly = true;
			this._actionType.IsButtonVisible = true;
			this._actionType.Name = "_actionType";
			// 
			// WriteToApplicationLogActionDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "WriteToApplicationLogActionDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._logMessage.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscMemoBox _logMessage;
		protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
	}
}

namespace Garvanex.Shell.Views.DetailViews.Action
{
	partial class AccessControlActionDetailView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessControlActionDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._actionId = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._target = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._actionType = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._actionId.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._actionId, 0, 3);
			this._table.Controls.Add(this._target, 0, 2);
			this._table.Controls.Add(this._title, 0, 1);
			this._table.Controls.Add(this._actionType, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _actionId
			// 
			resources.ApplyResources(this._actionId, "_actionId");
			this._actionId.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._actionId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._actionId.IconTextEditProperties.Image = null;
			this._actionId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._actionId.IconTextEditProperties.ReadOnly = true;
			this._actionId.IsButtonVisible = true;
			this._actionId.Name = "_actionId";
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
			// AccessControlActionDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "AccessControlActionDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._actionId.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscIconEditBox _actionId;
		private Garvanex.Controls.UserControls.CscIconEditBox _target;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		protected Garvanex.Controls.UserControls.CscIconEditBox _actionType;
	}
}

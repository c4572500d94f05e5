using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
	partial class Device
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private CscXtraScrollableControl _container;
		private CscTableLayoutPanel _table;

		private CscIconEditBox _model;
		private CscIconEditBox _server;
		private CscTextBox _title;

		#endregion

		#region Disposing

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

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._container = new Garvanex.Controls.Controls.CscXtraScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._model = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();

			this.Header.IsButtonVisible = false;
			this.Header.Text = "Details";
			// 
			// _container
			// 
			this._container.Controls.Add(this._table);
			this._container.Location = new System.Drawing.Point(0, 28);
			this._container.Name = "_container";
			this._container.Size = new System.Drawing.Size(431, 195);
			// 
			// _table
			// 
			this._table.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this._table.Controls.Add(this._model, 0, 1);
			this._table.Controls.Add(this._server, 0, 2);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._table.Location = new System.Drawing.Point(0, 0);
			this._table.Name = "_table";
			this._table.Size = new System.Drawing.Size(431, 150);
			// 
			// _model
			// 
			this._model.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._model.Caption = "Model";
			this._model.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			// 
			// _model.IconTextEditProperties
			// 
			this._model.IconTextEditProperties.Image = null;
			this._model.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._model.IconTextEditProperties.NullText = "Unknown";
			this._model.IconTextEditProperties.ReadOnly = true;
			this._model.IconTextEditProperties.UseChangedBackColor = true;
			this._model.IsButtonVisible = true;
			this._model.Location = new System.Drawing.Point(3, 43);
			this._model.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
			this._model.Name = "_model";
			// 
			// _server
			// 
			this._server.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._server.Caption = "Server";
			this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			// 
			// _server.IconTextEditProperties
			// 
			this._server.IconTextEditProperties.Image = null;
			this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._server.IconTextEditProperties.NullText = "Unknown";
			this._server.IconTextEditProperties.ReadOnly = true;
			this._server.IconTextEditProperties.UseChangedBackColor = true;
			this._server.IsButtonVisible = true;
			this._server.Location = new System.Drawing.Point(3, 77);
			this._server.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
			this._server.Name = "_server";
			// 
			// _title
			// 
			this._title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this._title.Caption = "Title";
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Location = new System.Drawing.Point(3, 9);
			this._title.Name = "_title";
			// 
			// _title.TextEditProperties
			// 
			this._title.TextEditProperties.NullText = "Unknown";
			this._title.TextEditProperties.ReadOnly = true;
			this._title.TextEditProperties.UseChangedBackColor = true;
			// 
			// Device
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.Controls.Add(this._container);
			this.Name = "Device";
			this.Controls.SetChildIndex(Header, 0);
			this.Controls.SetChildIndex(this._container, 0);
			this.Size = new System.Drawing.Size(431, 223);
			
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

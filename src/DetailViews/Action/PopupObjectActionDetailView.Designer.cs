using Garvanex.Shell.Properties;
namespace Garvanex.Shell.Views.DetailViews.Action
{
	partial class PopupObjectActionDetailView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PopupObjectActionDetailView ) );
			this._table = new Controls.Layouts.CscTableLayoutPanel();
			this._viewPortIndex = new Controls.UserControls.CscTextBox();
			this._screenIndex = new Controls.UserControls.CscLookupEditBox();
			this._videoWall = new Controls.UserControls.CscIconEditBox();
			this._target = new Controls.UserControls.CscIconEditBox();
			this._title = new Controls.UserControls.CscTextBox();
			this._actionType = new Controls.UserControls.CscIconEditBox();
			this._table.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this._viewPortIndex.TextEditProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._videoWall.IconTextEditProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._target.IconTextEditProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._title.TextEditProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this._actionType.IconTextEditProperties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources( this._table, "_table" );
			this._table.Controls.Add( this._actionType, 0, 0 );
			this._table.Controls.Add( this._viewPortIndex, 0, 5 );
			this._table.Controls.Add( this._screenIndex, 0, 4 );
			this._table.Controls.Add( this._videoWall, 0, 3 );
			this._table.Controls.Add( this._target, 0, 2 );
			this._table.Controls.Add( this._title, 0, 1 );
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _viewPortIndex
			// 
			resources.ApplyResources( this._viewPortIndex, "_viewPortIndex" );
			// 
			// 
			// 
			this._viewPortIndex.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._viewPortIndex.Name = "_viewPortIndex";
			// 
			// _screenIndex
			// 
			resources.ApplyResources( this._screenIndex, "_screenIndex" );
			// 
			// 
			// 
			this._screenIndex.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._screenIndex.Name = "_screenIndex";
			// 
			// _videoWall
			// 
			resources.ApplyResources( this._videoWall, "_videoWall" );
			// 
			// 
			// 
			this._videoWall.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._videoWall.IconTextEditButtonMaximumSize = new System.Drawing.Size( 0, 0 );
			this._videoWall.IconTextEditProperties.Image = null;
			this._videoWall.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._videoWall.IconTextEditProperties.ReadOnly = true;
			this._videoWall.IsButtonVisible = true;
			this._videoWall.Name = "_videoWall";
			// 
			// _target
			// 
			resources.ApplyResources( this._target, "_target" );
			// 
			// 
			// 
			this._target.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size( 0, 0 );
			this._target.IconTextEditProperties.Image = null;
			this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._target.IconTextEditProperties.ReadOnly = true;
			this._target.IsButtonVisible = true;
			this._target.Name = "_target";
			// 
			// _title
			// 
			resources.ApplyResources( this._title, "_title" );
			// 
			// 
			// 
			this._title.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._title.Name = "_title";
			// 
			// _actionType
			// 
			resources.ApplyResources( this._actionType, "_actionType" );
			// 
			// 
			// 
			this._actionType.EditMaximumSize = new System.Drawing.Size( 380, 0 );
			this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size( 0, 0 );
			this._actionType.IconTextEditProperties.Image = null;
			this._actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._actionType.IconTextEditProperties.ReadOnly = true;
			this._actionType.IsButtonVisible = true;
			this._actionType.Name = "_actionType";
			// 
			// $this
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this._table );
			this.Name = "PopupObjectActionDetailView";
			this._table.ResumeLayout( false );
			this._table.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this._viewPortIndex.TextEditProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._videoWall.IconTextEditProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._target.IconTextEditProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._title.TextEditProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this._actionType.IconTextEditProperties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		protected Controls.UserControls.CscIconEditBox _actionType;
		private Controls.Layouts.CscTableLayoutPanel _table;
		private Controls.UserControls.CscTextBox _title;
		private Controls.UserControls.CscIconEditBox _target;
		private Controls.UserControls.CscIconEditBox _videoWall;
		private Controls.UserControls.CscLookupEditBox _screenIndex;
		private Controls.UserControls.CscTextBox _viewPortIndex;
	}
}

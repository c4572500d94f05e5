/*
 * Embeds the inherited map editor for image maps and adds a bottom strip of two link-styled
 * buttons to the base class's _bottomPanel. Reset and Fit forward straight to MapController, so
 * the editor holds no map state of its own.
 */
namespace Garvanex.Controls.Map {
	using Csc.D2D.Maps.ImageMap;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Layouts;

	public class GarvanexImageMapEditor:CscMapEditorBase {
		#region fields
		private IContainer components;
		private CscTableLayoutPanel _bottomTableLayout;
		private Controls.CscSimpleButton _resetButton;
		private Controls.CscSimpleButton _fitButton;
		#endregion	
		#region construction
		public GarvanexImageMapEditor() {
			this.InitializeComponent();
			// The factory comes from the Csc.D2D.Maps.ImageMap namespace imported above; this is
			// what makes the inherited editor an image-map editor.
			SetFactory(new MapEditorFactory());

			// Handlers are attached only after InitializeComponent, because that call is what
			// creates the two buttons.
			this._resetButton.Click += new EventHandler(_resetButton_Click);
			this._fitButton.Click += new EventHandler(_fitButton_Click);
		}

		private void _fitButton_Click(object sender, EventArgs e) {
			MapController.Fit();
		}

		private void _resetButton_Click(object sender, EventArgs e) {
			MapController.Reset();
		}

		#endregion	
		#region disposing

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			} 

			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarvanexImageMapEditor));
			this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._resetButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._fitButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._bottomPanel.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _bottomPanel
			// 
			this._bottomPanel.Controls.Add(this._bottomTableLayout);
			resources.ApplyResources(this._bottomPanel, "_bottomPanel");
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
			this._bottomTableLayout.Controls.Add(this._resetButton, 0, 0);
			this._bottomTableLayout.Controls.Add(this._fitButton, 1, 0);
			this._bottomTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
			this._bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// _resetButton
			// 
			resources.ApplyResources(this._resetButton, "_resetButton");
			this._resetButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
			this._resetButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLink;
			this._resetButton.Name = "_resetButton";
			this._resetButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _fitButton
			// 
			resources.ApplyResources(this._fitButton, "_fitButton");
			this._fitButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
			this._fitButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexLink;
			this._fitButton.Name = "_fitButton";
			this._fitButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// GarvanexImageMapEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "GarvanexImageMapEditor";
			this._bottomPanel.ResumeLayout(false);
			this._bottomPanel.PerformLayout();
			this._bottomTableLayout.ResumeLayout(false);
			this._bottomTableLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

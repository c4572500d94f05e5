using System.ComponentModel;
using System.Windows.Forms;
using Csc.D2D.Maps.GeoMap;

namespace Garvanex.Controls.Map {
	/// <summary>
	/// Map editor whose only addition to the base is the geographic factory.
	/// </summary>
	public class GarvanexGeoMapEditor: CscMapEditorBase {
		private IContainer components;

		public GarvanexGeoMapEditor() {
			this.InitializeComponent();
			
			// MapEditorFactory here is the Garvanex.D2D.Maps.GeoMap type. The image editor passes
			// a same-named type from ImageMap.
			SetFactory(new MapEditorFactory());
		}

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
			this.SuspendLayout();
			// 
			// GarvanexGeoMapEditor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "GarvanexGeoMapEditor";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}

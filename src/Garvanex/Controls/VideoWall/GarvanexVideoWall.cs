/*
 * Hosts a WfHost docked to fill this control, sets it up with a video wall factory, and exposes it
 * through the WfHost property. Back colour changes are copied to the host.
 */
namespace Garvanex.Controls.VideoWall {
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
	
	public class GarvanexVideoWall:Controls.CscXtraUserControl {
      private IContainer components ;
      private Csc.D2D.WfHost _wfHost;
      
		public GarvanexVideoWall() {
			this.InitializeComponent();

			// Must follow InitializeComponent, which is where _wfHost is created.
			_wfHost.Initiaize(new Csc.D2D.VideoWall.VideoWallFactory());
			this.BackColorChanged += GarvanexVideoWall_BackColorChanged;
		}

		/// <summary>
		/// Copies the back colour on each change; the colour at construction time isn't copied.
		/// </summary>
		private void GarvanexVideoWall_BackColorChanged(object sender, EventArgs e) {
			_wfHost.BackColor = this.BackColor;
		}

		public Csc.D2D.WfHost WfHost { get { return _wfHost; } }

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
			_wfHost = new Csc.D2D.WfHost();
			this.SuspendLayout();
			// 
			// _wfHost
			// 
			_wfHost.Dock = System.Windows.Forms.DockStyle.Fill;
			_wfHost.Location = new System.Drawing.Point(0, 0);
			_wfHost.Margin = new System.Windows.Forms.Padding(0);
			_wfHost.Name = "_wfHost";
			_wfHost.Size = new System.Drawing.Size(150, 150);
			_wfHost.TabIndex = 0;
			// 
			// GarvanexLayoutTemplate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(_wfHost);
			this.Name = "GarvanexLayoutTemplate";
			this.ResumeLayout(false);
		}
		#endregion

	}
}

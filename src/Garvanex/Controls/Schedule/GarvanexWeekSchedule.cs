/*
 * Wraps a ScheduleSceneControl docked to fill this control. Its ExtraDays, Scene, preferred size
 * and two events are passed straight through to that inner control, and its back colour is kept in
 * step with this wrapper's.
 */
namespace Garvanex.Controls.Schedule {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using Csc.D2D2.Schedule;

	public class GarvanexWeekSchedule: Controls.CscXtraUserControl {
		#region fields
		private IContainer components;
		private ScheduleSceneControl _sceneControl;
		#endregion

		#region construction
		public GarvanexWeekSchedule() {
			this.InitializeComponent();

			// Only later changes are copied; the initial colour isn't pushed to the inner control
			// here.
			this.BackColorChanged += this.GarvanexLayoutTemplate_BackColorChanged;
		}
		#endregion

		#region Properties

		public int ExtraDays {
			get {
				return _sceneControl.ExtraDays;
			}
			set {
				_sceneControl.ExtraDays = value;
			}
		}

		public Schedule ScheduleScene {
			get {
				return _sceneControl.Scene;
			}
		}

		#endregion Properties

		/// <summary>
		/// Hides the base class's DataUpdated event. Subscribers are added to and removed from the
		/// inner scene control's event, not the wrapper's.
		/// </summary>
		public new event EventHandler DataUpdated {
			add { _sceneControl.DataUpdated += value; }
			remove { _sceneControl.DataUpdated -= value; }
		}

		/// <summary>
		/// Sizing is decided entirely by the scene control, whatever padding or margin this wrapper
		/// has.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize) {
			return _sceneControl.GetPreferredSize(proposedSize);
		}

		/// <summary>
		/// Handlers receive a CancelEventArgs; both adding and removing go straight to the scene
		/// control.
		/// </summary>
		public event EventHandler<CancelEventArgs> SelectionStart {
			add { _sceneControl.SelectionStart += value; }
			remove { _sceneControl.SelectionStart -= value; }
		}

		#region event handlers
		private void GarvanexLayoutTemplate_BackColorChanged(object sender, EventArgs e) {
			_sceneControl.BackColor = this.BackColor;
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
			_sceneControl = new Csc.D2D2.Schedule.ScheduleSceneControl();
			this.SuspendLayout();
			// 
			// _sceneControl
			// 
			_sceneControl.Dock = System.Windows.Forms.DockStyle.Fill;
			_sceneControl.Location = new System.Drawing.Point(0, 0);
			_sceneControl.Margin = new System.Windows.Forms.Padding(0);
			_sceneControl.Name = "_sceneControl";
			_sceneControl.SelectionColor = System.Drawing.Color.Empty;
			_sceneControl.Size = new System.Drawing.Size(532, 338);
			_sceneControl.TabIndex = 0;
			// 
			// GarvanexWeekSchedule
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(_sceneControl);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "GarvanexWeekSchedule";
			this.Size = new System.Drawing.Size(532, 338);
			this.ResumeLayout(false);

		}
		#endregion

	}
}

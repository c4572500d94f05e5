/*
 * Hosts a map surface (a WfHost) beside optional DevExpress horizontal and vertical scrollbars and
 * lays them out by hand. Two private flags choose which bars are shown. The layout override reads
 * these flags and splits ClientSize between the host and the bars. The public IsScrollbarsVisible
 * switches both flags together. The constructor turns the bars off, so by default the host fills
 * the whole client area.
 */
namespace Garvanex.Controls.Map {
	using Csc.D2D;

	using Csc.Infrastructure;
	using Csc.Infrastructure.Annotations;

	using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
	
   using Csc.D2D.Maps;

   using DevExpress.XtraEditors;

	public class GarvanexMap:Controls.CscXtraUserControl {
		#region fields

		/// <summary>
		/// Stays false while InitializeComponent runs, so OnLayout skips manual placement until
		/// every child control exists; the constructor sets it to true as its last step.
		/// </summary>
		private readonly bool _isInitialized;

      private IContainer components;
      private WfHost _mapHost;
      private DevExpress.XtraEditors.HScrollBar _hScrollBar;
      private DevExpress.XtraEditors.VScrollBar _vScrollBar;

      /// <summary>
      /// Both flags start true, so assigning IsScrollbarsVisible = false in the constructor really
      /// changes them.
      /// </summary>
      private bool _isHorizontalScrollbarVisible = true;
	   private bool _isVerticalScrollbarVisible = true;
		#endregion
		
		public GarvanexMap() {
			this.InitializeComponent();

         _mapHost.BackColor = Color.LightGray;

         IsScrollbarsVisible = false;
			_isInitialized = true;
		}

		public WfHost MapWfHost { get { return _mapHost; } }

		#region layout
		/// <summary>
		/// Setting an unchanged value does nothing; a real change calls OnResize, which repaints
		/// any scrollbar still visible.
		/// </summary>
		private bool IsHorizontalScrollbarVisible {
			get { return _isHorizontalScrollbarVisible; }
			set {
				if(_isHorizontalScrollbarVisible != value) {
					_isHorizontalScrollbarVisible = value;
					OnResize(EventArgs.Empty);
				}
			}
		}

		private bool IsVerticalScrollbarVisible {
			get { return _isVerticalScrollbarVisible; }
			set {
				if(_isVerticalScrollbarVisible != value) {
					_isVerticalScrollbarVisible = value;
					OnResize(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Reads true only when both bars are enabled, and setting it gives both the same value.
		/// </summary>
		[UsedImplicitly]
		public bool IsScrollbarsVisible {
			get { return IsVerticalScrollbarVisible && IsHorizontalScrollbarVisible; }
			set {
				IsVerticalScrollbarVisible = value;
				IsHorizontalScrollbarVisible = value;
			}
		}

		/// <summary>
		/// Only visible bars are invalidated, so hidden ones are never repainted.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);

			if(_hScrollBar.Visible) {
				_hScrollBar.Invalidate();
			}

			if(_vScrollBar.Visible) {
				_vScrollBar.Invalidate();
			}
		}

		/// <summary>
		/// Positions are applied only when _isInitialized is true; otherwise only the base layout
		/// runs.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent) {
			if(_isInitialized) {

				if(_isHorizontalScrollbarVisible && _isVerticalScrollbarVisible) {
					// Worked example with a 753x370 client and bars whose preferred thickness is
					// 17: the horizontal bar becomes 736x17 and the vertical one 17x353.
					Size size = _hScrollBar.GetPreferredSize(new Size(ClientRectangle.Width, 100));
					Size vSize = _vScrollBar.GetPreferredSize(new Size(100, ClientRectangle.Height));

					size = new Size(ClientRectangle.Width - vSize.Width, size.Height);
					vSize = new Size(vSize.Width, ClientRectangle.Height - size.Height);
					// The host becomes 735x352 in that example. The extra one pixel on each axis
					// leaves a gap, so the bars start at x = 736 and y = 353.
					var mapSize = new Size(ClientSize.Width - vSize.Width - 1, ClientSize.Height - size.Height - 1);

					_mapHost.Location = new Point(0, 0);
					_mapHost.Size = mapSize;
					// Anchors keep the host stretching and the bars pinned to the right or bottom
					// edge on resizes between layout passes.
					_mapHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_mapHost.Visible = true;

					_hScrollBar.Location = new Point(0, mapSize.Height + 1);
					_hScrollBar.Size = size;
					_hScrollBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_hScrollBar.Visible = true;

					_vScrollBar.Location = new Point(mapSize.Width + 1, 0);
					_vScrollBar.Size = vSize;
					_vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
					_vScrollBar.Visible = true;

				} else if(_isHorizontalScrollbarVisible) {
					Size size = _hScrollBar.GetPreferredSize(new Size(ClientRectangle.Width, 100));

					size = new Size(ClientRectangle.Width, size.Height);
					var mapSize = new Size(ClientSize.Width, ClientSize.Height - size.Height - 1);

					_mapHost.Location = new Point(0, 0);
					_mapHost.Size = mapSize;
					_mapHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_mapHost.Visible = true;

					_hScrollBar.Location = new Point(0, mapSize.Height + 1);
					_hScrollBar.Size = size;
					_hScrollBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_hScrollBar.Visible = true;

					_vScrollBar.Visible = false;
				} else if(_isVerticalScrollbarVisible) {
					Size vSize = _vScrollBar.GetPreferredSize(new Size(100, ClientRectangle.Height));

					vSize = new Size(vSize.Width, ClientRectangle.Height);
					var mapSize = new Size(ClientSize.Width - vSize.Width - 1, ClientSize.Height);

					_mapHost.Location = new Point(0, 0);
					_mapHost.Size = mapSize;
					_mapHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_mapHost.Visible = true;

					_hScrollBar.Visible = false;

					_vScrollBar.Location = new Point(mapSize.Width + 1, 0);
					_vScrollBar.Size = vSize;
					_vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
					_vScrollBar.Visible = true;
				} else {
					_hScrollBar.Visible = false;
					_vScrollBar.Visible = false;

					_mapHost.Location = new Point(0, 0);
					_mapHost.Size = ClientSize;
					_mapHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
					_mapHost.Visible = true;
				}
			}
			base.OnLayout(levent);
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
			this._mapHost = new Csc.D2D.WfHost();
			this._hScrollBar = new DevExpress.XtraEditors.HScrollBar();
			this._vScrollBar = new DevExpress.XtraEditors.VScrollBar();
			this.SuspendLayout();
			// 
			// _mapHost
			// 
			this._mapHost.Location = new System.Drawing.Point(0, 0);
			this._mapHost.Margin = new System.Windows.Forms.Padding(0);
			this._mapHost.Name = "_mapHost";
			this._mapHost.Size = new System.Drawing.Size(736, 353);
			this._mapHost.TabIndex = 0;
			this._mapHost.Text = "mapWfHost1";
			// 
			// _hScrollBar
			// 
			this._hScrollBar.Location = new System.Drawing.Point(0, 353);
			this._hScrollBar.Margin = new System.Windows.Forms.Padding(0);
			this._hScrollBar.Name = "_hScrollBar";
			this._hScrollBar.Size = new System.Drawing.Size(736, 17);
			this._hScrollBar.TabIndex = 1;
			// 
			// _vScrollBar
			// 
			this._vScrollBar.Location = new System.Drawing.Point(736, 0);
			this._vScrollBar.Margin = new System.Windows.Forms.Padding(0);
			this._vScrollBar.Name = "_vScrollBar";
			this._vScrollBar.Size = new System.Drawing.Size(17, 353);
			this._vScrollBar.TabIndex = 2;
			// 
			// GarvanexMap
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._vScrollBar);
			this.Controls.Add(this._hScrollBar);
			this.Controls.Add(this._mapHost);
			this.Name = "GarvanexMap";
			this.Size = new System.Drawing.Size(753, 370);
			this.ResumeLayout(false);
		}
		#endregion
	}
}

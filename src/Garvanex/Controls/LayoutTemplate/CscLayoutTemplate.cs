/*
 * A user control that fills itself with a single Csc.D2D.WfHost, hands that host a
 * LayoutTemplateFactory through Initiaize, and copies its own BackColor onto the host whenever it
 * changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Csc.D2D.LayoutTemplate;

namespace Garvanex.Controls.LayoutTemplate
{
    public class CscLayoutTemplate : CscXtraUserControl
    {
        private IContainer components = null;
        private Csc.D2D.WfHost _wfHost;

        #region Constructor(s)
        public CscLayoutTemplate()
        {
            InitializeComponent();

            // This has to follow InitializeComponent, because _wfHost is created there and is
            // still null before that call.
            _wfHost.Initiaize(new LayoutTemplateFactory());
            // Only later changes are forwarded, so the host's color is not set from BackColor at
            // construction.
            BackColorChanged += CscLayoutTemplate_BackColorChanged;
        }

        private void CscLayoutTemplate_BackColorChanged(object sender, EventArgs e)
        {
            _wfHost.BackColor = BackColor;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Callers can reach the host here to work with it directly.
        /// </summary>
        public Csc.D2D.WfHost WfHost
        {
            get { return _wfHost; }
        }
        #endregion

        #region Protected methods
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Private methods
        private void InitializeComponent()
        {
            this._wfHost = new Csc.D2D.WfHost();
            this.SuspendLayout();
            // 
            // _wfHost
            // 
            this._wfHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this._wfHost.Location = new System.Drawing.Point(0, 0);
            this._wfHost.Margin = new System.Windows.Forms.Padding(0);
            this._wfHost.Name = "_wfHost";
            this._wfHost.Size = new System.Drawing.Size(150, 150);
            this._wfHost.TabIndex = 0;
            // 
            // CscLayoutTemplate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._wfHost);
            this.Name = "CscLayoutTemplate";
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Base user control for dialogs. It lays out a content Panel above a footer. The footer holds a
 * separator line, a left command area and a right flow panel with OK and Cancel buttons. Derived
 * dialogs reach these panels and buttons through protected members to add content and wire
 * commands. Texts, sizes and docking come from the resource file through ApplyResources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views
{
    public class DialogControlBase : CscXtraUserControl
    {
        #region Fields

        private IContainer components;
        private CscPanel _bottomPanel;
        /// <summary>
        /// Two-column table: the line spans both columns in row 0, and row 1 holds the left command
        /// area and then the right button panel.
        /// </summary>
        protected internal CscTableLayoutPanel _bottomTableLayout;
        protected CscSimpleButton _okButton;
        protected CscSimpleButton _cancelButton;
        protected internal Panel _commandPanel;
        protected internal Panel LeftCommandPanel;
        private CscLine _line;
        protected internal Panel Panel;
        protected internal CscFlowLayoutPanel RightCommandPanel;

        #endregion

        #region Constructors

        public DialogControlBase()
        {
            InitializeComponent();
            // Set after InitializeComponent so it overrides any back color applied from resources.
            _bottomPanel.BackColor = Garvanex.Controls.UiGlobals.FooterBackColor;
        }

        #endregion

        #region Overridden Methods/Events

        /// <summary>
        /// Disposes the designer container before letting the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogControlBase));
            this.Panel = new System.Windows.Forms.Panel();
            this._bottomPanel = new Garvanex.Controls.Controls.CscPanel();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._line = new Garvanex.Controls.UserControls.CscLine();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._okButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).BeginInit();
            this._bottomPanel.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // _bottomPanel
            // 
            resources.ApplyResources(this._bottomPanel, "_bottomPanel");
            this._bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottomPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._bottomPanel.Controls.Add(this._bottomTableLayout);
            this._bottomPanel.Name = "_bottomPanel";
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.Controls.Add(this._line, 0, 0);
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.LineColor = System.Drawing.Color.Empty;
            this._bottomTableLayout.LineWidth = 0F;
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._bottomTableLayout.SetColumnSpan(this._line, 2);
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormControl;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultControl;
            this._okButton.CscControlProperties.UiStyleConrtollerStyle = Style.StandardButton;
            this._okButton.Name = "_okButton";
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultControl;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Style.StandardButton;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _commandPanel
            // 
            resources.ApplyResources(this._commandPanel, "_commandPanel");
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Name = "_commandPanel";
            // 
            // LeftCommandPanel
            // 
            resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            // 
            // DialogControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel);
            this.Controls.Add(this._bottomPanel);
            this.Name = "DialogControlBase";
            ((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).EndInit();
            this._bottomPanel.ResumeLayout(false);
            this._bottomPanel.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

using Garvanex.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.NavBar;
using Garvanex.Controls.UserControls;
using DevExpress.XtraGrid;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using Csc.Infrastructure.Bindings;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    partial class MultipleAccessControlItemsView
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

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleAccessControlItemsView));
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._buttonFlow = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._leftPanel = new Garvanex.Controls.Controls.CscPanel();
            this.InnerSplitContainer = new Garvanex.Controls.Controls.CscSplitContainer();
            this._actionViewCollection = new Csc.Views.ViewCollection();
            this._gridViewCollection = new Csc.Views.ViewCollection();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._splitter = new Garvanex.Controls.Controls.CscSplitterControl();
            this._navigation = new Garvanex.Controls.NavBar.CscNavBarControl();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._buttonFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).BeginInit();
            this._leftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).BeginInit();
            this.InnerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._buttonFlow);
            this._footer.Panel.Name = "Panel";
            // 
            // _buttonFlow
            // 
            resources.ApplyResources(this._buttonFlow, "_buttonFlow");
            this._buttonFlow.Controls.Add(this._cancel);
            this._buttonFlow.Controls.Add(this._ok);
            this._buttonFlow.Controls.Add(this._apply);
            this._buttonFlow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FooterPanelStyle;
            this._buttonFlow.Name = "_buttonFlow";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonStyle;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButtonStyle;
            this._cancel.Name = "_cancel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonStyle;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButtonStyle;
            this._ok.Name = "_ok";
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonStyle;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DialogButtonStyle;
            this._apply.Name = "_apply";
            // 
            // _leftPanel
            // 
            this._leftPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._leftPanel.Controls.Add(this.InnerSplitContainer);
            this._leftPanel.Controls.Add(this._header);
            resources.ApplyResources(this._leftPanel, "_leftPanel");
            this._leftPanel.Name = "_leftPanel";
            this._leftPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // InnerSplitContainer
            // 
            resources.ApplyResources(this.InnerSplitContainer, "InnerSplitContainer");
            this.InnerSplitContainer.Name = "InnerSplitContainer";
            // 
            // InnerSplitContainer.Panel1
            // 
            this.InnerSplitContainer.Panel1.Controls.Add(this._actionViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel1, "InnerSplitContainer.Panel1");
            // 
            // InnerSplitContainer.Panel2
            // 
            this.InnerSplitContainer.Panel2.Controls.Add(this._gridViewCollection);
            resources.ApplyResources(this.InnerSplitContainer.Panel2, "InnerSplitContainer.Panel2");
            this.InnerSplitContainer.SplitterPosition = 360;

            // 
            // _actionViewCollection
            // 
            resources.ApplyResources(this._actionViewCollection, "_actionViewCollection");
            this._actionViewCollection.Name = "_actionViewCollection";
            this._actionViewCollection.SelectedControl = null;
            // 
            // _gridViewCollection
            // 
            resources.ApplyResources(this._gridViewCollection, "_gridViewCollection");
            this._gridViewCollection.Name = "_gridViewCollection";
            this._gridViewCollection.SelectedControl = null;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Text;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _splitter
            // 
            resources.ApplyResources(this._splitter, "_splitter");
            this._splitter.LookAndFeel.SkinName = "GARVANEX Default";
            this._splitter.Name = "_splitter";
            this._splitter.TabStop = false;
            // 
            // _navigation
            // 
            this._navigation.ActiveGroup = null;
            this._navigation.AllowGlyphSkinning = true;

            resources.ApplyResources(this._navigation, "_navigation");
            this._navigation.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this._navigation.LinkSelectionMode = DevExpress.XtraNavBar.LinkSelectionModeType.OneInControl;
            this._navigation.Name = "_navigation";
            this._navigation.OptionsNavPane.ExpandedWidth = (int)resources.GetObject("resource.ExpandedWidth");
            this._navigation.OptionsNavPane.ShowExpandButton = false;
            this._navigation.OptionsNavPane.ShowOverflowButton = false;
            this._navigation.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this._navigation.View = new Garvanex.Controls.NavBar.CscSkinNavigationPaneViewInfoRegistrator("GARVANEX Default");
            // 
            // MultipleAccessControlItemsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._leftPanel);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._navigation);
            this.Controls.Add(this._footer);
            this.Name = "MultipleAccessControlItemsView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._buttonFlow.ResumeLayout(false);
            this._buttonFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._leftPanel)).EndInit();
            this._leftPanel.ResumeLayout(false);
            this._leftPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InnerSplitContainer)).EndInit();
            this.InnerSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._navigation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

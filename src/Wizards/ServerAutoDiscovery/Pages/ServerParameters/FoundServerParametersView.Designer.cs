using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Wizards.ServerAutoDiscovery.Pages.ServerParameters
{
	partial class FoundServerParametersView
	{
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FoundServerParametersView));
			this._connectionListWrapper = new CscWrapper();
			this._connectionsList = new CscListBox();
			this._innerTableLayout = new CscTableLayoutPanel();
			this._failoverCluster = new CscIconEditBox();
			this._title = new CscTextBox();
			this._failoverNode = new CscCheckBox();
			this._scrollable = new CscScrollableControl();
			this._tableLayout = new CscTableLayoutPanel();
			this._commandFlowLayout = new CscFlowLayoutPanel();
			this._applyButton = new CscSimpleButton();
			this._cancelButton = new CscSimpleButton();
			this._botomLine = new CscLine();
			this._connectionListWrapper.Panel.SuspendLayout();
			this._connectionListWrapper.SuspendLayout();
			((ISupportInitialize)this._connectionsList).BeginInit();
			this._innerTableLayout.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._tableLayout.SuspendLayout();
			this._commandFlowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _connectionListWrapper
			// 
			resources.ApplyResources(this._connectionListWrapper, "_connectionListWrapper");
			this._connectionListWrapper.Name = "_connectionListWrapper";
			// 
			// _connectionListWrapper.Panel
			// 
			resources.ApplyResources(this._connectionListWrapper.Panel, "_connectionListWrapper.Panel");
			this._connectionListWrapper.Panel.Controls.Add(this._connectionsList);
			this._connectionListWrapper.Panel.Name = "Panel";
			// 
			// _connectionsList
			// 
			this._connectionsList.CscControlProperties.UiStyleConrtollerStyle = Style.ListBox;
			resources.ApplyResources(this._connectionsList, "_connectionsList");
			this._connectionsList.Name = "_connectionsList";
			this._connectionsList.SelectionMode = SelectionMode.None;
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._failoverCluster, 0, 3);
			this._innerTableLayout.Controls.Add(this._connectionListWrapper, 0, 1);
			this._innerTableLayout.Controls.Add(this._title, 0, 0);
			this._innerTableLayout.Controls.Add(this._failoverNode, 0, 2);
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _failoverCluster
			// 
			resources.ApplyResources(this._failoverCluster, "_failoverCluster");
			this._failoverCluster.EditMaximumSize = new Size(0, 0);
			this._failoverCluster.IconTextEditButtonMaximumSize = new Size(0, 0);
			this._failoverCluster.IsButtonVisible = true;
			this._failoverCluster.Name = "_failoverCluster";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new Size(0, 0);
			this._title.Name = "_title";
			// 
			// _failoverNode
			// 
			this._failoverNode.Appearance.BackColor = (Color)resources.GetObject("_failoverNode.Appearance.BackColor");
			this._failoverNode.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._failoverNode, "_failoverNode");
			this._failoverNode.Checked = false;
			this._failoverNode.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
			this._failoverNode.IsDescriptionVisible = true;
			this._failoverNode.Name = "_failoverNode";
			// 
			// _scrollable
			// 
			this._scrollable.Panel.Controls.Add(this._innerTableLayout);
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			this._scrollable.TabStop = false;
			// 
			// _tableLayout
			// 
			resources.ApplyResources(this._tableLayout, "_tableLayout");
			this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
			this._tableLayout.Controls.Add(this._botomLine, 0, 1);
			this._tableLayout.Controls.Add(this._scrollable, 0, 0);
			this._tableLayout.Name = "_tableLayout";
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
			this._commandFlowLayout.Controls.Add(this._applyButton);
			this._commandFlowLayout.Controls.Add(this._cancelButton);
			this._commandFlowLayout.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _applyButton
			// 
			resources.ApplyResources(this._applyButton, "_applyButton");
			this._applyButton.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
			this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
			this._applyButton.Name = "_applyButton";
			this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _botomLine
			// 
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// FoundServerParametersView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._tableLayout);
			this.Name = "FoundServerParametersView";
			this._connectionListWrapper.Panel.ResumeLayout(false);
			this._connectionListWrapper.ResumeLayout(false);
			this._connectionListWrapper.PerformLayout();
			((ISupportInitialize)this._connectionsList).EndInit();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._tableLayout.ResumeLayout(false);
			this._tableLayout.PerformLayout();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private CscTableLayoutPanel _innerTableLayout;
		private CscScrollableControl _scrollable;
		private CscTableLayoutPanel _tableLayout;
		private CscFlowLayoutPanel _commandFlowLayout;
		private CscSimpleButton _applyButton;
		private CscLine _botomLine;
		private CscTextBox _title;
		private CscWrapper _connectionListWrapper;
		private CscListBox _connectionsList;
		private CscSimpleButton _cancelButton;
		private CscCheckBox _failoverNode;
		private CscIconEditBox _failoverCluster;
	}
}

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	partial class DurationQuotaPageView
	{
		private IContainer components;
		private CscViewHeaderControl cscViewHeaderControl1;
		private CscTableLayoutPanel _table;
		private CscLabel cscLabel1;
		private CscScrollableControl _scrollable;
		private CscCheckEdit _enableDurationQuota;
		private CscLabel _storageDurationLabel;
		private CscTextEdit _storageDuration;
		private CscLookupEdit _storageDurationUnit;
		private CscLabel _storageDurationNote;
		private CscPanel _panel;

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
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DurationQuotaPageView));
			_scrollable = new CscScrollableControl();
			_panel = new CscPanel();
			_table = new CscTableLayoutPanel();
			_enableDurationQuota = new CscCheckEdit();
			cscLabel1 = new CscLabel();
			_storageDurationLabel = new CscLabel();
			_storageDuration = new CscTextEdit();
			_storageDurationUnit = new CscLookupEdit();
			_storageDurationNote = new CscLabel();
			cscViewHeaderControl1 = new CscViewHeaderControl();
			_scrollable.SuspendLayout();
			((ISupportInitialize)_panel).BeginInit();
			_panel.SuspendLayout();
			_table.SuspendLayout();
			((ISupportInitialize)_enableDurationQuota.Properties).BeginInit();
			((ISupportInitialize)_storageDuration.Properties).BeginInit();
			((ISupportInitialize)_storageDurationUnit.Properties).BeginInit();
			SuspendLayout();
			// 
			// _scrollable
			// 
			_scrollable.Panel.Controls.Add(_panel);
			resources.ApplyResources(_scrollable, "_scrollable");
			_scrollable.Name = "_scrollable";
			_scrollable.TabStop = false;
			// 
			// _panel
			// 
			resources.ApplyResources(_panel, "_panel");
			_panel.BorderStyle = BorderStyles.NoBorder;
			_panel.ContentImageOffset = new Point(0, 0);
			_panel.Controls.Add(_table);
			_panel.Name = "_panel";
			_panel.OverrideGetPreferredSize = true;
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.Controls.Add(_enableDurationQuota, 0, 1);
			_table.Controls.Add(cscLabel1, 0, 0);
			_table.Controls.Add(_storageDurationLabel, 0, 2);
			_table.Controls.Add(_storageDuration, 1, 2);
			_table.Controls.Add(_storageDurationUnit, 2, 2);
			_table.Controls.Add(_storageDurationNote, 0, 3);
			_table.Name = "_table";
			// 
			// _enableDurationQuota
			// 
			_table.SetColumnSpan(_enableDurationQuota, 4);
			_enableDurationQuota.CscControlProperties.ControlStyle = ControlStyleKind.Standard;
			_enableDurationQuota.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(_enableDurationQuota, "_enableDurationQuota");
			_enableDurationQuota.Name = "_enableDurationQuota";
			_enableDurationQuota.Properties.AutoHeight = (bool)resources.GetObject("_enableDurationQuota.Properties.AutoHeight");
			_enableDurationQuota.Properties.AutoWidth = true;
			_enableDurationQuota.Properties.Caption = resources.GetString("_enableDurationQuota.Properties.Caption");
			// 
			// cscLabel1
			// 
			resources.ApplyResources(cscLabel1, "cscLabel1");
			_table.SetColumnSpan(cscLabel1, 4);
			cscLabel1.CscControlProperties.ControlStyle = ControlStyleKind.Title;
			cscLabel1.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			cscLabel1.Name = "cscLabel1";
			// 
			// _storageDurationLabel
			// 
			_storageDurationLabel.CscControlProperties.ControlStyle = ControlStyleKind.Standard;
			_storageDurationLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(_storageDurationLabel, "_storageDurationLabel");
			_storageDurationLabel.Name = "_storageDurationLabel";
			// 
			// _storageDuration
			// 
			_storageDuration.CscControlProperties.ControlStyle = ControlStyleKind.Standard;
			_storageDuration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(_storageDuration, "_storageDuration");
			_storageDuration.Name = "_storageDuration";
			_storageDuration.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("_storageDuration.Properties.Mask.AutoComplete");
			_storageDuration.Properties.Mask.EditMask = resources.GetString("_storageDuration.Properties.Mask.EditMask");
			_storageDuration.Properties.Mask.MaskType = (MaskType)resources.GetObject("_storageDuration.Properties.Mask.MaskType");
			_storageDuration.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("_storageDuration.Properties.Mask.ShowPlaceHolders");
			// 
			// _storageDurationUnit
			// 
			_storageDurationUnit.CscControlProperties.ControlStyle = ControlStyleKind.Standard;
			_storageDurationUnit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(_storageDurationUnit, "_storageDurationUnit");
			_storageDurationUnit.Name = "_storageDurationUnit";
			_storageDurationUnit.Properties.Buttons.AddRange(new EditorButton[]
															 {
																 new EditorButton((ButtonPredefines)resources.GetObject("_storageDurationUnit.Properties.Buttons"))
															 });
			// 
			// _storageDurationNote
			// 
			_storageDurationNote.Appearance.Image = Images.icon_16_yellow_alert;
			_storageDurationNote.Appearance.ImageAlign = ContentAlignment.TopLeft;
			resources.ApplyResources(_storageDurationNote, "_storageDurationNote");
			_table.SetColumnSpan(_storageDurationNote, 4);
			_storageDurationNote.CscControlProperties.ControlStyle = ControlStyleKind.Note;
			_storageDurationNote.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Warning;
			_storageDurationNote.ImageAlignToText = ImageAlignToText.LeftCenter;
			_storageDurationNote.Name = "_storageDurationNote";
			// 
			// cscViewHeaderControl1
			// 
			resources.ApplyResources(cscViewHeaderControl1, "cscViewHeaderControl1");
			resources.ApplyResources(cscViewHeaderControl1.ControlPanel, "cscViewHeaderControl1.Panel");
			cscViewHeaderControl1.ControlPanel.Name = "Panel";
			cscViewHeaderControl1.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.TitleOnly;
			cscViewHeaderControl1.IsFormHeader = true;
			cscViewHeaderControl1.Name = "cscViewHeaderControl1";
			// 
			// DurationQuotaPageView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_scrollable);
			Controls.Add(cscViewHeaderControl1);
			Name = "DurationQuotaPageView";
			_scrollable.ResumeLayout(false);
			_scrollable.PerformLayout();
			((ISupportInitialize)_panel).EndInit();
			_panel.ResumeLayout(false);
			_panel.PerformLayout();
			_table.ResumeLayout(false);
			_table.PerformLayout();
			((ISupportInitialize)_enableDurationQuota.Properties).EndInit();
			((ISupportInitialize)_storageDuration.Properties).EndInit();
			((ISupportInitialize)_storageDurationUnit.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}

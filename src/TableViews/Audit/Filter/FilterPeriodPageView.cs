/*
 * Shows a detail page for choosing an audit period (a from and to date and time, each of which can
 * be left open) and a sort direction, and links them to a FilterPeriodPageViewModel. The
 * constructor builds the controls and pairs the two sort check edits into one group. The bindings
 * are created when ViewModelBinding fires and cleared on ViewModelUnbinding. Four link buttons
 * each send their own Period value to the view model's ApplyPeriodCommand.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
	public class FilterPeriodPageView : DetailPageView
	{
		private const CheckStyles DetailedCheckStyle = (CheckStyles)(-2);
		private const CheckStyles SortCheckStyle = (CheckStyles)(-1);

		private readonly CheckEditGroup<bool?> _radioEditGroup;
		private IContainer components;
		private CscLine garvanexLine2;
		private CscCheckBox _isTillNow;
		private CscDateTime1 _to;
		private CscCheckBox _isFromBeginning;
		private CscDateTime1 _from;
		private CscFlowLayoutPanel _flowLayout;
		private CscTableLayoutPanel tableLayoutPanel1;
		private CscSimpleButton _lastMonth;
		private CscSimpleButton _lastWeek;
		private CscSimpleButton _lastDay;
		private CscSimpleButton _allTime;
		private CscViewHeaderControl garvanexViewHeaderControl1;
		private CscLabel _sortLabel;
		private CscCheckEdit _sortAsc;
		private CscCheckEdit _sortDesc;

		public FilterPeriodPageView()
		{
			InitializeComponent();
			// The binding handler casts ViewModel to this type, so the two must agree.
			ViewModelType = typeof(FilterPeriodPageViewModel);
			ViewModelBinding += FilterPeriodPageView_ViewModelBinding;
			ViewModelUnbinding += FilterPeriodPageView_ViewModelUnbinding;

			//HIEU-553; HIEU-534; APIROW-118; APIROW-117
			//kinda simulation of a radio group
			var sortEditGroup = new CheckEditGroup<bool?>();
			// Each check edit is paired with the value the group reports when it is selected:
			// ascending gives true, descending gives false.
			sortEditGroup.Add(_sortAsc, true);
			sortEditGroup.Add(_sortDesc, false);
			_radioEditGroup = sortEditGroup;
		}

		private void FilterPeriodPageView_ViewModelBinding(object sender, EventArgs e)
		{
			var vm = (FilterPeriodPageViewModel)ViewModel;
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// The date and time parts of From are bound to two separate editors inside the same
			// control.
			ControlBindings.AddBinding(_from.DateTimeEdit.DateEdit, x => x.EditValue, vm, x => x.From.Date);
			ControlBindings.AddBinding(_from.DateTimeEdit.TimeEdit, x => x.EditValue, vm, x => x.From.Time);

			ControlBindings.AddOneWayBinding(_from, x => x.Description, vm, x => x.FirstEventDateTimeUtc,
				x =>
				{
					// A null value shows the retrieving message, DateTime.MinValue shows no text,
					// and any other value is converted from server time to UI time and then
					// formatted.
					if (x == null)
						return Resources.FilterPeriodPageView_Retrieving_first_event_timestamp;
					else if (x == DateTime.MinValue)
						return string.Empty;
					else
						return string.Format(Resources.FilterPeriodPageView_Data_available_from_format,
							ConversionHelpers.FromServerToUiTime(x));
				});

			ControlBindings.AddBinding(_isFromBeginning.CheckEdit, x => x.Checked, vm, x => x.IsFromBeginning);
			// This runs again whenever IsFromBeginning changes and disables the From picker while
			// the box is checked; the same pattern applies to To and IsTillNow.
			ControlBindings.AddActionBinding(_from, vm, x => x.IsFromBeginning, (c, m) => { c.Enabled = !m.IsFromBeginning; });

			ControlBindings.AddBinding(_to.DateTimeEdit.DateEdit, x => x.EditValue, vm, x => x.To.Date);
			ControlBindings.AddBinding(_to.DateTimeEdit.TimeEdit, x => x.EditValue, vm, x => x.To.Time);

			ControlBindings.AddBinding(_isTillNow.CheckEdit, x => x.Checked, vm, x => x.IsTillNow);
			ControlBindings.AddActionBinding(_to, vm, x => x.IsTillNow, (c, m) => { c.Enabled = !m.IsTillNow; });

			//HIEU-553; HIEU-534; HIEU-666
			//APIROW-129: inform user about the sorting
			ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value, vm, x => x.SortAsc);

			//binding commands
			ControlBindings.AddCommandBinding(_allTime, vm.ApplyPeriodCommand, param: Period.AllTime);
			ControlBindings.AddCommandBinding(_lastDay, vm.ApplyPeriodCommand, param: Period.LastDay);
			ControlBindings.AddCommandBinding(_lastWeek, vm.ApplyPeriodCommand, param: Period.LastWeek);
			ControlBindings.AddCommandBinding(_lastMonth, vm.ApplyPeriodCommand, param: Period.LastMonth);
		}

		private void FilterPeriodPageView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// The binding handler adds every binding again, so clearing here stops a later binding
			// from stacking on the previous one.
			ControlBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each BeginInit and SuspendLayout call is matched by an EndInit or ResumeLayout at the
		/// end, and the SetChildIndex calls fix the order in which the panels dock.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(FilterPeriodPageView));
			garvanexViewHeaderControl1 = new CscViewHeaderControl();
			garvanexLine2 = new CscLine();
			_isTillNow = new CscCheckBox();
			_to = new CscDateTime1();
			_isFromBeginning = new CscCheckBox();
			_from = new CscDateTime1();
			_flowLayout = new CscFlowLayoutPanel();
			_sortLabel = new CscLabel();
			_sortAsc = new CscCheckEdit();
			_sortDesc = new CscCheckEdit();
			tableLayoutPanel1 = new CscTableLayoutPanel();
			_lastMonth = new CscSimpleButton();
			_lastWeek = new CscSimpleButton();
			_lastDay = new CscSimpleButton();
			_allTime = new CscSimpleButton();
			((ISupportInitialize)_isTillNow.CheckEditProperties).BeginInit();
			((ISupportInitialize)_isFromBeginning.CheckEditProperties).BeginInit();
			_flowLayout.SuspendLayout();
			((ISupportInitialize)_sortAsc.Properties).BeginInit();
			((ISupportInitialize)_sortDesc.Properties).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// Header
			// 
			resources.ApplyResources(Header, "Header");
			// 
			// garvanexViewHeaderControl1
			// 
			resources.ApplyResources(garvanexViewHeaderControl1, "garvanexViewHeaderControl1");
			resources.ApplyResources(garvanexViewHeaderControl1.ControlPanel, "garvanexViewHeaderControl1.Panel");
			garvanexViewHeaderControl1.ControlPanel.Name = "Panel";
			garvanexViewHeaderControl1.DrawLine = true;
			garvanexViewHeaderControl1.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Detail;
			garvanexViewHeaderControl1.IsFormHeader = false;
			garvanexViewHeaderControl1.Name = "garvanexViewHeaderControl1";
			// 
			// garvanexLine2
			// 
			resources.ApplyResources(garvanexLine2, "garvanexLine2");
			garvanexLine2.LineWidth = 1;
			garvanexLine2.Name = "garvanexLine2";
			garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Vertical;
			// 
			// _isTillNow
			// 
			resources.ApplyResources(_isTillNow, "_isTillNow");
			_isTillNow.Checked = false;
			_isTillNow.CheckEditProperties.Caption = resources.GetString("_isTillNow.CheckEditProperties.Caption");
			_isTillNow.CheckStyle = DetailedCheckStyle;
			_isTillNow.IsDescriptionVisible = true;
			_isTillNow.Name = "_isTillNow";
			// 
			// _to
			// 
			resources.ApplyResources(_to, "_to");
			_to.IsDateVisible = true;
			_to.IsDescriptionVisible = false;
			_to.Name = "_to";
			// 
			// _isFromBeginning
			// 
			resources.ApplyResources(_isFromBeginning, "_isFromBeginning");
			_isFromBeginning.Checked = false;
			_isFromBeginning.CheckEditProperties.Caption = resources.GetString("_isFromBeginning.CheckEditProperties.Caption");
			_isFromBeginning.CheckStyle = DetailedCheckStyle;
			_isFromBeginning.IsDescriptionVisible = true;
			_isFromBeginning.Name = "_isFromBeginning";
			// 
			// _from
			// 
			resources.ApplyResources(_from, "_from");
			_from.IsDateVisible = true;
			_from.Name = "_from";
			// 
			// _flowLayout
			// 
			_flowLayout.BackColor = Color.Transparent;
			_flowLayout.Controls.Add(_from);
			_flowLayout.Controls.Add(_isFromBeginning);
			_flowLayout.Controls.Add(_to);
			_flowLayout.Controls.Add(_isTillNow);
			_flowLayout.Controls.Add(_sortLabel);
			_flowLayout.Controls.Add(_sortAsc);
			_flowLayout.Controls.Add(_sortDesc);
			resources.ApplyResources(_flowLayout, "_flowLayout");
			_flowLayout.Name = "_flowLayout";
			// 
			// _sortLabel
			// 
			_sortLabel.CscControlProperties.ControlStyle = ControlStyleKind.Detail;
			_sortLabel.CscControlProperties.UiStyleConrtollerStyle = Style.Bold;
			resources.ApplyResources(_sortLabel, "_sortLabel");
			_sortLabel.Name = "_sortLabel";
			// 
			// _sortAsc
			// 
			_sortAsc.CscControlProperties.ControlStyle = ControlStyleKind.Detail;
			resources.ApplyResources(_sortAsc, "_sortAsc");
			_sortAsc.Name = "_sortAsc";
			_sortAsc.Properties.Caption = resources.GetString("_sortAsc.Properties.Caption");
			_sortAsc.Properties.CheckStyle = SortCheckStyle;
			// 
			// _sortDesc
			// 
			_sortDesc.CscControlProperties.ControlStyle = ControlStyleKind.Detail;
			resources.ApplyResources(_sortDesc, "_sortDesc");
			_sortDesc.Name = "_sortDesc";
			_sortDesc.Properties.Caption = resources.GetString("_sortDesc.Properties.Caption");
			_sortDesc.Properties.CheckStyle = SortCheckStyle;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.BackColor = Color.Transparent;
			resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
			tableLayoutPanel1.Controls.Add(_lastMonth, 0, 3);
			tableLayoutPanel1.Controls.Add(_lastWeek, 0, 2);
			tableLayoutPanel1.Controls.Add(_lastDay, 0, 1);
			tableLayoutPanel1.Controls.Add(_allTime, 0, 0);
			tableLayoutPanel1.LineColor = Color.Empty;
			tableLayoutPanel1.LineWidth = 0f;
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// _lastMonth
			// 
			resources.ApplyResources(_lastMonth, "_lastMonth");
			_lastMonth.CscControlProperties.ControlStyle = ControlStyleKind.Button;
			_lastMonth.CscControlProperties.UiStyleConrtollerStyle = Style.Link;
			_lastMonth.Name = "_lastMonth";
			_lastMonth.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// _lastWeek
			// 
			resources.ApplyResources(_lastWeek, "_lastWeek");
			_lastWeek.CscControlProperties.ControlStyle = ControlStyleKind.Button;
			_lastWeek.CscControlProperties.UiStyleConrtollerStyle = Style.Link;
			_lastWeek.Name = "_lastWeek";
			_lastWeek.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// _lastDay
			// 
			resources.ApplyResources(_lastDay, "_lastDay");
			_lastDay.CscControlProperties.ControlStyle = ControlStyleKind.Button;
			_lastDay.CscControlProperties.UiStyleConrtollerStyle = Style.Link;
			_lastDay.Name = "_lastDay";
			_lastDay.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// _allTime
			// 
			resources.ApplyResources(_allTime, "_allTime");
			_allTime.CscControlProperties.ControlStyle = ControlStyleKind.Button;
			_allTime.CscControlProperties.UiStyleConrtollerStyle = Style.Link;
			_allTime.Name = "_allTime";
			_allTime.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// FilterPeriodPageView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_flowLayout);
			Controls.Add(garvanexLine2);
			Controls.Add(tableLayoutPanel1);
			Controls.Add(garvanexViewHeaderControl1);
			Name = "FilterPeriodPageView";
			Controls.SetChildIndex(Header, 0);
			Controls.SetChildIndex(garvanexViewHeaderControl1, 0);
			Controls.SetChildIndex(tableLayoutPanel1, 0);
			Controls.SetChildIndex(garvanexLine2, 0);
			Controls.SetChildIndex(_flowLayout, 0);
			((ISupportInitialize)_isTillNow.CheckEditProperties).EndInit();
			((ISupportInitialize)_isFromBeginning.CheckEditProperties).EndInit();
			_flowLayout.ResumeLayout(false);
			_flowLayout.PerformLayout();
			((ISupportInitialize)_sortAsc.Properties).EndInit();
			((ISupportInitialize)_sortDesc.Properties).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

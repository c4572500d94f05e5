/*
 * Builds the server watchdog settings page and binds it to a WatchdogViewModel. The page has a
 * master watchdog switch, grace and reboot intervals, four memory thresholds, a restart after a
 * writable directory stays unavailable, a periodic restart schedule with an optional week day, and
 * an allowed-hours window. The constructor first creates the controls through InitializeComponent.
 * It then wires the info buttons and ties each dependent editor's Enabled state to its check box.
 * Binding to the view model waits for the ViewModelBinding event, where OnViewModelBinding fills
 * the lookup lists, links every editor to a model property and registers error display.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Server
{
	public class WatchdogView : DetailView
	{
		public WatchdogView()
		{
			// Must run first: every control field used below is null until InitializeComponent
			// creates it.
			InitializeComponent();

			// Each info button opens a modal info dialog whose caption, heading and text come from
			// the resource strings named in its handler.
			_systemCommittedMemoryInfo.Click += _systemCommittedMemoryInfo_Click;
			_poolNonpagedMemoryInfo.Click += _poolNonpagedMemoryInfo_Click;
			_privateMemoryInfo.Click += _privateMemoryInfo_Click;
			_virtualMemoryInfo.Click += _virtualMemoryInfo_Click;

			// The initial Enabled state is copied from the current Checked value before
			// subscribing. CheckedChanged only fires on a change, so without this the threshold
			// label and editor would start out of sync with their check box.
			_monitorCommittedMemoryUsageMaximumAllowedLabel.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
			_monitorCommittedMemoryUsageMaximumAllowed.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
			_monitorCommittedMemoryUsageRatio.CheckedChanged += (o, e) =>
				{
					_monitorCommittedMemoryUsageMaximumAllowedLabel.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
					_monitorCommittedMemoryUsageMaximumAllowed.Enabled = _monitorCommittedMemoryUsageRatio.Checked;
				};
			_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
			_monitorPoolNonpagedMemoryUsageMaximumAllowed.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
			_monitorPoolNonpagedMemoryUsage.CheckedChanged += (o, e) =>
				{
					_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
					_monitorPoolNonpagedMemoryUsageMaximumAllowed.Enabled = _monitorPoolNonpagedMemoryUsage.Checked;
				};
			_monitorPrivateMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
			_monitorPrivateMemoryUsageRatioMaximumAllowed.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
			_monitorPrivateMemoryUsageRatio.CheckedChanged += (o, e) =>
				{
					_monitorPrivateMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
					_monitorPrivateMemoryUsageRatioMaximumAllowed.Enabled = _monitorPrivateMemoryUsageRatio.Checked;
				};
			_monitorVirtualMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
			_monitorVirtualMemoryUsageRatioMaximumAllowed.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
			_monitorVirtualMemoryUsageRatio.CheckedChanged += (o, e) =>
				{
					_monitorVirtualMemoryUsageRatioMaximumAllowedLabel.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
					_monitorVirtualMemoryUsageRatioMaximumAllowed.Enabled = _monitorVirtualMemoryUsageRatio.Checked;
				};
			// The periodic restart switch controls the interval label, the interval, the unit and
			// the hours check box. On each toggle, on or off, the hours check box is also cleared,
			// so re-enabling periodic restart never brings back a previous hours window.
			_periodicRestartIntervalLabel.Enabled = _enablePeriodicRestart.Checked;
			_periodicRestartInterval.Enabled = _enablePeriodicRestart.Checked;
			_periodicRestartUnit.Enabled = _enablePeriodicRestart.Checked;
			_enablePeriodicRestartHours.Enabled = _enablePeriodicRestart.Checked;
			_enablePeriodicRestartHours.Checked = false;
			_enablePeriodicRestart.CheckedChanged += (o, e) =>
				{
					_periodicRestartIntervalLabel.Enabled = _enablePeriodicRestart.Checked;
					_periodicRestartInterval.Enabled = _enablePeriodicRestart.Checked;
					_periodicRestartUnit.Enabled = _enablePeriodicRestart.Checked;
					_enablePeriodicRestartHours.Enabled = _enablePeriodicRestart.Checked;
					// Clearing this box raises its own CheckedChanged when it was checked, and
					// that handler then disables the From/To time editors.
					_enablePeriodicRestartHours.Checked = false;
				};
			_periodicRestartHoursFromLabel.Enabled = _enablePeriodicRestartHours.Checked;
			_periodicRestartHoursFrom.Enabled = _enablePeriodicRestartHours.Checked;
			_periodicRestartHoursToLabel.Enabled = _enablePeriodicRestartHours.Checked;
			_periodicRestartHoursTo.Enabled = _enablePeriodicRestartHours.Checked;
			_enablePeriodicRestartHours.CheckedChanged += (o, e) =>
				{
					_periodicRestartHoursFromLabel.Enabled = _enablePeriodicRestartHours.Checked;
					_periodicRestartHoursFrom.Enabled = _enablePeriodicRestartHours.Checked;
					_periodicRestartHoursToLabel.Enabled = _enablePeriodicRestartHours.Checked;
					_periodicRestartHoursTo.Enabled = _enablePeriodicRestartHours.Checked;
				};
            // Binding is deferred to this event because its handler casts ViewModel, which must
            // already hold a WatchdogViewModel.
            ViewModelBinding += OnViewModelBinding;
		}

		private void _poolNonpagedMemoryInfo_Click(object sender, EventArgs e)
		{
			ShowInfo(Resources.WatchdogView_poolNonpagedMemoryInfo_Caption, Resources.WatchdogView_poolNonpagedMemoryInfo_Heading, Resources.WatchdogView_poolNonpagedMemoryInfo_Text);
		}

		/// <summary>
		/// Shared by the four info buttons. ImageType.None is passed to the view model, and
		/// IconBitmap is then set explicitly to the 32-pixel Info image.
		/// </summary>
		private void ShowInfo(string caption, string heading, string text)
		{
			DialogUtils.ShowDialogView(new CscSimpleInfoView()
			{
				ViewModel = new CscSimpleInfoViewModel(caption, ImageType.None, heading, text, "")
				{
					IconBitmap = (System.Drawing.Bitmap)ImageHelper.GetImage32(ImageType.Info)
				}
			}, new DialogOptions(false));
		}

		private void _privateMemoryInfo_Click(object sender, EventArgs e)
		{
			ShowInfo(Resources.WatchdogView_privateMemoryInfo_Caption, Resources.WatchdogView_privateMemoryInfo_Heading, Resources.WatchdogView_privateMemoryInfo_Text);
		}

		private void _systemCommittedMemoryInfo_Click(object sender, EventArgs e)
		{
			ShowInfo(Resources.WatchdogView_systemCommittedMemoryInfo_Caption, Resources.WatchdogView_systemCommittedMemoryInfo_Heading, Resources.WatchdogView_systemCommittedMemoryInfo_Text);
		}

		private void _virtualMemoryInfo_Click(object sender, EventArgs e)
		{
			ShowInfo(Resources.WatchdogView_virtualMemoryInfo_Caption, Resources.WatchdogView_virtualMemoryInfo_Heading, Resources.WatchdogView_virtualMemoryInfo_Text);
		}

        /// <summary>
        /// Any other view model type makes this cast throw InvalidCastException, so this view works
        /// only with WatchdogViewModel.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (WatchdogViewModel)ViewModel;

			_periodicRestartUnit.Properties.BindLookupEditSource(viewModel.PeriodicRestartUnits);

			// Orders the seven days starting from the current culture's first day of week. For
			// example, with Monday (1) first, i=0 gives 1 (Monday) and i=6 gives (1+6)%7=0
			// (Sunday), so Sunday comes last. With Sunday (0) first, the enum order is kept
			// unchanged.
			var days = new DayOfWeek[7];
			var firstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
			for (var i = 0; i < 7; i++)
			{
				days[i] = (DayOfWeek)(((int)firstDayOfWeek + i) % 7);
			}

			// Each lookup entry keeps the DayOfWeek value as its key and shows the culture's
			// localized day name, so the model's WeekDay holds the enum value rather than text.
			_weekDay.Properties.BindLookupEditSource(days.ToLookupEntryList(x => x, x => CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(x)));

			ControlBindings.AddBinding(_enableWatchdog, x => x.Checked, viewModel, x => x.IsWatchdogEnabled);
			ControlBindings.AddBinding(_graceInterval, x => x.EditValue, viewModel, x => x.GraceInterval);
			ControlBindings.AddBinding(_rebootInterval, x => x.EditValue, viewModel, x => x.RebootInteval);
			ControlBindings.AddBinding(_nuberOfFailuresToReboot, x => x.EditValue, viewModel, x => x.WatchdogRebootFailureCount);
			// These check boxes are the same ones the constructor watches. When the binding
			// changes Checked, their CheckedChanged handlers also update which threshold editors
			// are enabled.
			ControlBindings.AddBinding(_monitorCommittedMemoryUsageRatio, x => x.Checked, viewModel, x => x.IsWatchdogUsedCommitedBytesRatioThresholdEnabled);
			ControlBindings.AddBinding(_monitorCommittedMemoryUsageMaximumAllowed, x => x.EditValue, viewModel, x => x.MaximumAllowedSystemCommittedMemoryUsageRatio);
			ControlBindings.AddBinding(_monitorPoolNonpagedMemoryUsage, x => x.Checked, viewModel, x => x.IsWatchdogPoolNonpagedBytesThresholdEnabled);
			ControlBindings.AddBinding(_monitorPoolNonpagedMemoryUsageMaximumAllowed, x => x.EditValue, viewModel, x => x.MaximumAllowedSystemPoolNonPagedMemoryUsage);
			ControlBindings.AddBinding(_monitorPrivateMemoryUsageRatio, x => x.Checked, viewModel, x => x.IsWatchdogProcessPrivateBytesRatioThresholdEnabled);
			ControlBindings.AddBinding(_monitorPrivateMemoryUsageRatioMaximumAllowed, x => x.EditValue, viewModel, x => x.MaximumAllowedServerPrivateMemoryUsageRatio);
			ControlBindings.AddBinding(_monitorVirtualMemoryUsageRatio, x => x.Checked, viewModel, x => x.IsWatchdogProcessVirtualBytesThresholdEnabled);
			ControlBindings.AddBinding(_monitorVirtualMemoryUsageRatioMaximumAllowed, x => x.EditValue, viewModel, x => x.MaximumAllowedServerVirtualMemoryUsage);
			// This check box is bound through EditValue and has no constructor handler. Its
			// timeout editor and label are enabled by the action binding below, which reads the
			// model property instead.
			ControlBindings.AddBinding(_restartWhenNoWritableDir, x => x.EditValue, viewModel, x => x.IsWritableDirectoryUnavailabilityTimeoutEnabled);
			ControlBindings.AddBinding(_storageAbsenceTimeout, x => x.EditValue, viewModel, x => x.WritableDirectoryUnavailabilityTimeout);
			// Re-evaluated for IsWritableDirectoryUnavailabilityTimeoutEnabled: both the timeout
			// editor and its label follow that flag.
			ControlBindings.AddActionBinding(this, viewModel, x => x.IsWritableDirectoryUnavailabilityTimeoutEnabled, (view, model) =>
			{
				_storageAbsenceTimeout.Enabled = model.IsWritableDirectoryUnavailabilityTimeoutEnabled;
				_storageAbsenceTimeoutLabel.Enabled = model.IsWritableDirectoryUnavailabilityTimeoutEnabled;
			});
			ControlBindings.AddBinding(_enablePeriodicRestart, x => x.Checked, viewModel, x => x.IsWatchdogPeriodicRestartEnabled);
			ControlBindings.AddBinding(_periodicRestartInterval, x => x.EditValue, viewModel, x => x.PeriodicRestartInterval);
			ControlBindings.AddBinding(_periodicRestartUnit, x => x.EditValue, viewModel, x => x.PeriodicRestartUnit);
			// _weekDayLabel is a check edit, and its EditValue is bound to the model's
			// IsWeekDayEnabled flag.
			ControlBindings.AddBinding(_weekDayLabel, x => x.EditValue, viewModel, x => x.IsWeekDayEnabled);
			ControlBindings.AddBinding(_weekDay, x => x.EditValue, viewModel, x => x.WeekDay);
			ControlBindings.AddActionBinding(this, viewModel, (view, model) =>
			{
				_weekDayLabel.Enabled = model.PeriodicRestartUnit == WatchdogViewModel.PeriodicRestartUnitKind.Weeks;
				_weekDay.Enabled = model.PeriodicRestartUnit == WatchdogViewModel.PeriodicRestartUnitKind.Weeks;
			});
			ControlBindings.AddBinding(_enablePeriodicRestartHours, x => x.Checked, viewModel, x => x.IsWatchdogTimeIntervalEnabled);
			ControlBindings.AddBinding(_periodicRestartHoursFrom, x => x.EditValue, viewModel, x => x.WatchdogMaintenanceRestartFromTime);
			ControlBindings.AddBinding(_periodicRestartHoursTo, x => x.EditValue, viewModel, x => x.WatchdogMaintenanceRestartToTime);
			// Registered after all bindings, with the view model as data source, so property
			// errors from the model are shown against this view's controls.
			ControlBindings.Register(new DxPropertyErrorManager(this)
			{
				DataSource = ViewModel
			});

			// Maps this property name to the label's current text, which comes from the localized
			// resources. Anything reading FieldNames then sees the same wording the user sees.
			viewModel.FieldNames[nameof(WatchdogViewModel.WritableDirectoryUnavailabilityTimeout)] = _storageAbsenceTimeoutLabel.Text;
		}
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is only non-null once InitializeComponent has run. The container disposes
			// the components added to it, and base.Dispose handles the child controls.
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchdogView));
            _tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            garvanexLine3 = new Garvanex.Controls.UserControls.CscLine();
            labelControl2 = new Garvanex.Controls.Controls.CscLabel();
            line1 = new Garvanex.Controls.UserControls.CscLine();
            labelControl1 = new Garvanex.Controls.Controls.CscLabel();
            garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            _subTable1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            garvanexLabel3 = new Garvanex.Controls.Controls.CscLabel();
            garvanexLabel1 = new Garvanex.Controls.Controls.CscLabel();
            garvanexLabel2 = new Garvanex.Controls.Controls.CscLabel();
            _graceInterval = new Garvanex.Controls.Controls.CscTextEdit();
            garvanexLabel4 = new Garvanex.Controls.Controls.CscLabel();
            _rebootInterval = new Garvanex.Controls.Controls.CscTextEdit();
            garvanexLabel5 = new Garvanex.Controls.Controls.CscLabel();
            _nuberOfFailuresToReboot = new Garvanex.Controls.Controls.CscTextEdit();
            line2 = new Garvanex.Controls.UserControls.CscLine();
            garvanexLabel6 = new Garvanex.Controls.Controls.CscLabel();
            _subTable2 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _systemCommittedMemoryInfo = new Garvanex.Controls.UserControls.CscSimpleInfoImageButton();
            _monitorCommittedMemoryUsageRatio = new Garvanex.Controls.Controls.CscCheckEdit();
            _monitorPoolNonpagedMemoryUsage = new Garvanex.Controls.Controls.CscCheckEdit();
            _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel = new Garvanex.Controls.Controls.CscLabel();
            _monitorPrivateMemoryUsageRatio = new Garvanex.Controls.Controls.CscCheckEdit();
            _monitorPrivateMemoryUsageRatioMaximumAllowedLabel = new Garvanex.Controls.Controls.CscLabel();
            _monitorPrivateMemoryUsageRatioMaximumAllowed = new Garvanex.Controls.Controls.CscTextEdit();
            _monitorVirtualMemoryUsageRatio = new Garvanex.Controls.Controls.CscCheckEdit();
            _monitorVirtualMemoryUsageRatioMaximumAllowedLabel = new Garvanex.Controls.Controls.CscLabel();
            _monitorVirtualMemoryUsageRatioMaximumAllowed = new Garvanex.Controls.Controls.CscTextEdit();
            _monitorCommittedMemoryUsageMaximumAllowed = new Garvanex.Controls.Controls.CscTextEdit();
            _monitorPoolNonpagedMemoryUsageMaximumAllowed = new Garvanex.Controls.Controls.CscTextEdit();
            _monitorCommittedMemoryUsageMaximumAllowedLabel = new Garvanex.Controls.Controls.CscLabel();
            _poolNonpagedMemoryInfo = new Garvanex.Controls.UserControls.CscSimpleInfoImageButton();
            _privateMemoryInfo = new Garvanex.Controls.UserControls.CscSimpleInfoImageButton();
            garvanexLabel7 = new Garvanex.Controls.Controls.CscLabel();
            _virtualMemoryInfo = new Garvanex.Controls.UserControls.CscSimpleInfoImageButton();
            garvanexLabel16 = new Garvanex.Controls.Controls.CscLabel();
            garvanexLine2 = new Garvanex.Controls.UserControls.CscLine();
            _subTable3 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _weekDayLabel = new Garvanex.Controls.Controls.CscCheckEdit();
            _weekDay = new Garvanex.Controls.Controls.CscLookupEdit();
            _enablePeriodicRestart = new Garvanex.Controls.Controls.CscCheckEdit();
            _periodicRestartIntervalLabel = new Garvanex.Controls.Controls.CscLabel();
            _periodicRestartInterval = new Garvanex.Controls.Controls.CscTextEdit();
            _periodicRestartUnit = new Garvanex.Controls.Controls.CscLookupEdit();
            garvanexLabel17 = new Garvanex.Controls.Controls.CscLabel();
            _subTable4 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _enablePeriodicRestartHours = new Garvanex.Controls.Controls.CscCheckEdit();
            _periodicRestartHoursFromLabel = new Garvanex.Controls.Controls.CscLabel();
            _periodicRestartHoursToLabel = new Garvanex.Controls.Controls.CscLabel();
            _periodicRestartHoursFrom = new Garvanex.Controls.Controls.CscTimeEdit();
            _periodicRestartHoursTo = new Garvanex.Controls.Controls.CscTimeEdit();
            garvanexLabel8 = new Garvanex.Controls.Controls.CscLabel();
            _enableWatchdog = new Garvanex.Controls.Controls.CscCheckEdit();
            garvanexLabel9 = new Garvanex.Controls.Controls.CscLabel();
            garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _restartWhenNoWritableDir = new Garvanex.Controls.Controls.CscCheckEdit();
            _storageAbsenceTimeoutLabel = new Garvanex.Controls.Controls.CscLabel();
            _storageAbsenceTimeout = new Garvanex.Controls.Controls.CscTextEdit();
            garvanexLabel10 = new Garvanex.Controls.Controls.CscLabel();
            garvanexLabel12 = new Garvanex.Controls.Controls.CscLabel();
            _tableLayout.SuspendLayout();
            _subTable1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_graceInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_rebootInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_nuberOfFailuresToReboot.Properties).BeginInit();
            _subTable2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_monitorCommittedMemoryUsageRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPoolNonpagedMemoryUsage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPrivateMemoryUsageRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorVirtualMemoryUsageRatio.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorCommittedMemoryUsageMaximumAllowed.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties).BeginInit();
            _subTable3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_weekDayLabel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_weekDay.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_enablePeriodicRestart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartInterval.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartUnit.Properties).BeginInit();
            _subTable4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_enablePeriodicRestartHours.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartHoursFrom.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartHoursTo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_enableWatchdog.Properties).BeginInit();
            garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_restartWhenNoWritableDir.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_storageAbsenceTimeout.Properties).BeginInit();
            SuspendLayout();
            // 
            // _tableLayout
            // 
            resources.ApplyResources(_tableLayout, "_tableLayout");
            _tableLayout.Controls.Add(garvanexLine3, 0, 10);
            _tableLayout.Controls.Add(labelControl2, 0, 0);
            _tableLayout.Controls.Add(line1, 0, 1);
            _tableLayout.Controls.Add(labelControl1, 0, 3);
            _tableLayout.Controls.Add(garvanexLine1, 0, 4);
            _tableLayout.Controls.Add(_subTable1, 0, 5);
            _tableLayout.Controls.Add(line2, 0, 7);
            _tableLayout.Controls.Add(garvanexLabel6, 0, 6);
            _tableLayout.Controls.Add(_subTable2, 0, 8);
            _tableLayout.Controls.Add(garvanexLabel16, 0, 12);
            _tableLayout.Controls.Add(garvanexLine2, 0, 13);
            _tableLayout.Controls.Add(_subTable3, 0, 14);
            _tableLayout.Controls.Add(_subTable4, 0, 15);
            _tableLayout.Controls.Add(_enableWatchdog, 0, 2);
            _tableLayout.Controls.Add(garvanexLabel9, 0, 9);
            _tableLayout.Controls.Add(garvanexTableLayoutPanel1, 0, 11);
            _tableLayout.LineColor = System.Drawing.Color.Empty;
            _tableLayout.LineWidth = 0F;
            _tableLayout.Name = "_tableLayout";
            // 
            // garvanexLine3
            // 
            resources.ApplyResources(garvanexLine3, "garvanexLine3");
            garvanexLine3.LineWidth = 1;
            garvanexLine3.Name = "garvanexLine3";
            garvanexLine3.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl2.Appearance.Font");
            labelControl2.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            labelControl2.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(labelControl2, "labelControl2");
            labelControl2.Name = "labelControl2";
            // 
            // line1
            // 
            resources.ApplyResources(line1, "line1");
            line1.LineWidth = 1;
            line1.Name = "line1";
            line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = (System.Drawing.Font)resources.GetObject("labelControl1.Appearance.Font");
            labelControl1.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            labelControl1.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _subTable1
            // 
            resources.ApplyResources(_subTable1, "_subTable1");
            _subTable1.Controls.Add(garvanexLabel3, 0, 2);
            _subTable1.Controls.Add(garvanexLabel1, 0, 0);
            _subTable1.Controls.Add(garvanexLabel2, 0, 1);
            _subTable1.Controls.Add(_graceInterval, 1, 1);
            _subTable1.Controls.Add(garvanexLabel4, 0, 3);
            _subTable1.Controls.Add(_rebootInterval, 1, 3);
            _subTable1.Controls.Add(garvanexLabel5, 0, 4);
            _subTable1.Controls.Add(_nuberOfFailuresToReboot, 1, 4);
            _subTable1.LineColor = System.Drawing.Color.Empty;
            _subTable1.LineWidth = 0F;
            _subTable1.Name = "_subTable1";
            // 
            // garvanexLabel3
            // 
            resources.ApplyResources(garvanexLabel3, "garvanexLabel3");
            _subTable1.SetColumnSpan(garvanexLabel3, 2);
            garvanexLabel3.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel3.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel1
            // 
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            _subTable1.SetColumnSpan(garvanexLabel1, 2);
            garvanexLabel1.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel1.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel1.Name = "garvanexLabel1";
            // 
            // garvanexLabel2
            // 
            garvanexLabel2.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel2.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel2, "garvanexLabel2");
            garvanexLabel2.Name = "garvanexLabel2";
            // 
            // _graceInterval
            // 
            _graceInterval.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _graceInterval.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_graceInterval, "_graceInterval");
            _graceInterval.Name = "_graceInterval";
            _graceInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_graceInterval.Properties.AutoHeight")));
            _graceInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_graceInterval.Properties.Mask.AutoComplete")));
            _graceInterval.Properties.Mask.EditMask = resources.GetString("_graceInterval.Properties.Mask.EditMask");
            _graceInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_graceInterval.Properties.Mask.MaskType")));
            _graceInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_graceInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // garvanexLabel4
            // 
            garvanexLabel4.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel4.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel4, "garvanexLabel4");
            garvanexLabel4.Name = "garvanexLabel4";
            // 
            // _rebootInterval
            // 
            _rebootInterval.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _rebootInterval.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_rebootInterval, "_rebootInterval");
            _rebootInterval.Name = "_rebootInterval";
            _rebootInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_rebootInterval.Properties.AutoHeight")));
            _rebootInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_rebootInterval.Properties.Mask.AutoComplete")));
            _rebootInterval.Properties.Mask.EditMask = resources.GetString("_rebootInterval.Properties.Mask.EditMask");
            _rebootInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_rebootInterval.Properties.Mask.MaskType")));
            _rebootInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_rebootInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // garvanexLabel5
            // 
            garvanexLabel5.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel5.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel5, "garvanexLabel5");
            garvanexLabel5.Name = "garvanexLabel5";
            // 
            // _nuberOfFailuresToReboot
            // 
            _nuberOfFailuresToReboot.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _nuberOfFailuresToReboot.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_nuberOfFailuresToReboot, "_nuberOfFailuresToReboot");
            _nuberOfFailuresToReboot.Name = "_nuberOfFailuresToReboot";
            _nuberOfFailuresToReboot.Properties.AutoHeight = ((bool)(resources.GetObject("_nuberOfFailuresToReboot.Properties.AutoHeight")));
            _nuberOfFailuresToReboot.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.AutoComplete")));
            _nuberOfFailuresToReboot.Properties.Mask.EditMask = resources.GetString("_nuberOfFailuresToReboot.Properties.Mask.EditMask");
            _nuberOfFailuresToReboot.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.MaskType")));
            _nuberOfFailuresToReboot.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_nuberOfFailuresToReboot.Properties.Mask.ShowPlaceHolders")));
            // 
            // line2
            // 
            resources.ApplyResources(line2, "line2");
            line2.LineWidth = 1;
            line2.Name = "line2";
            line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // garvanexLabel6
            // 
            garvanexLabel6.Appearance.Font = (System.Drawing.Font)resources.GetObject("garvanexLabel6.Appearance.Font");
            garvanexLabel6.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel6.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel6, "garvanexLabel6");
            garvanexLabel6.Name = "garvanexLabel6";
            // 
            // _subTable2
            // 
            resources.ApplyResources(_subTable2, "_subTable2");
            _subTable2.Controls.Add(_systemCommittedMemoryInfo, 3, 1);
            _subTable2.Controls.Add(_monitorCommittedMemoryUsageRatio, 0, 1);
            _subTable2.Controls.Add(_monitorPoolNonpagedMemoryUsage, 0, 3);
            _subTable2.Controls.Add(_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel, 0, 4);
            _subTable2.Controls.Add(_monitorPrivateMemoryUsageRatio, 0, 5);
            _subTable2.Controls.Add(_monitorPrivateMemoryUsageRatioMaximumAllowedLabel, 0, 6);
            _subTable2.Controls.Add(_monitorPrivateMemoryUsageRatioMaximumAllowed, 1, 6);
            _subTable2.Controls.Add(_monitorVirtualMemoryUsageRatio, 0, 7);
            _subTable2.Controls.Add(_monitorVirtualMemoryUsageRatioMaximumAllowedLabel, 0, 8);
            _subTable2.Controls.Add(_monitorVirtualMemoryUsageRatioMaximumAllowed, 1, 8);
            _subTable2.Controls.Add(_monitorCommittedMemoryUsageMaximumAllowed, 1, 2);
            _subTable2.Controls.Add(_monitorPoolNonpagedMemoryUsageMaximumAllowed, 1, 4);
            _subTable2.Controls.Add(_monitorCommittedMemoryUsageMaximumAllowedLabel, 0, 2);
            _subTable2.Controls.Add(_poolNonpagedMemoryInfo, 3, 3);
            _subTable2.Controls.Add(_privateMemoryInfo, 3, 5);
            _subTable2.Controls.Add(garvanexLabel7, 0, 0);
            _subTable2.Controls.Add(_virtualMemoryInfo, 3, 7);
            _subTable2.LineColor = System.Drawing.Color.Empty;
            _subTable2.LineWidth = 0F;
            _subTable2.Name = "_subTable2";
            // 
            // _systemCommittedMemoryInfo
            // 
            _systemCommittedMemoryInfo.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _systemCommittedMemoryInfo.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            _systemCommittedMemoryInfo.DialogResult = DialogResult.None;
            resources.ApplyResources(_systemCommittedMemoryInfo, "_systemCommittedMemoryInfo");
            _systemCommittedMemoryInfo.Name = "_systemCommittedMemoryInfo";
            // 
            // _monitorCommittedMemoryUsageRatio
            // 
            _subTable2.SetColumnSpan(_monitorCommittedMemoryUsageRatio, 3);
            _monitorCommittedMemoryUsageRatio.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorCommittedMemoryUsageRatio.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorCommittedMemoryUsageRatio, "_monitorCommittedMemoryUsageRatio");
            _monitorCommittedMemoryUsageRatio.Name = "_monitorCommittedMemoryUsageRatio";
            _monitorCommittedMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageRatio.Properties.AutoHeight")));
            _monitorCommittedMemoryUsageRatio.Properties.AutoWidth = true;
            _monitorCommittedMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorCommittedMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorPoolNonpagedMemoryUsage
            // 
            _subTable2.SetColumnSpan(_monitorPoolNonpagedMemoryUsage, 3);
            _monitorPoolNonpagedMemoryUsage.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPoolNonpagedMemoryUsage.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorPoolNonpagedMemoryUsage, "_monitorPoolNonpagedMemoryUsage");
            _monitorPoolNonpagedMemoryUsage.Name = "_monitorPoolNonpagedMemoryUsage";
            _monitorPoolNonpagedMemoryUsage.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsage.Properties.AutoHeight")));
            _monitorPoolNonpagedMemoryUsage.Properties.AutoWidth = true;
            _monitorPoolNonpagedMemoryUsage.Properties.Caption = resources.GetString("_monitorPoolNonpagedMemoryUsage.Properties.Caption");
            // 
            // _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel
            // 
            _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel, "_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel");
            _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel.Name = "_monitorPoolNonpagedMemoryUsageMaximumAllowedLabel";
            // 
            // _monitorPrivateMemoryUsageRatio
            // 
            _subTable2.SetColumnSpan(_monitorPrivateMemoryUsageRatio, 3);
            _monitorPrivateMemoryUsageRatio.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPrivateMemoryUsageRatio.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorPrivateMemoryUsageRatio, "_monitorPrivateMemoryUsageRatio");
            _monitorPrivateMemoryUsageRatio.Name = "_monitorPrivateMemoryUsageRatio";
            _monitorPrivateMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatio.Properties.AutoHeight")));
            _monitorPrivateMemoryUsageRatio.Properties.AutoWidth = true;
            _monitorPrivateMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorPrivateMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorPrivateMemoryUsageRatioMaximumAllowedLabel
            // 
            _monitorPrivateMemoryUsageRatioMaximumAllowedLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPrivateMemoryUsageRatioMaximumAllowedLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_monitorPrivateMemoryUsageRatioMaximumAllowedLabel, "_monitorPrivateMemoryUsageRatioMaximumAllowedLabel");
            _monitorPrivateMemoryUsageRatioMaximumAllowedLabel.Name = "_monitorPrivateMemoryUsageRatioMaximumAllowedLabel";
            // 
            // _monitorPrivateMemoryUsageRatioMaximumAllowed
            // 
            _monitorPrivateMemoryUsageRatioMaximumAllowed.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPrivateMemoryUsageRatioMaximumAllowed.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorPrivateMemoryUsageRatioMaximumAllowed, "_monitorPrivateMemoryUsageRatioMaximumAllowed");
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Name = "_monitorPrivateMemoryUsageRatioMaximumAllowed";
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.AutoHeight")));
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete")));
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask");
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType")));
            _monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorVirtualMemoryUsageRatio
            // 
            _subTable2.SetColumnSpan(_monitorVirtualMemoryUsageRatio, 3);
            _monitorVirtualMemoryUsageRatio.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorVirtualMemoryUsageRatio.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorVirtualMemoryUsageRatio, "_monitorVirtualMemoryUsageRatio");
            _monitorVirtualMemoryUsageRatio.Name = "_monitorVirtualMemoryUsageRatio";
            _monitorVirtualMemoryUsageRatio.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatio.Properties.AutoHeight")));
            _monitorVirtualMemoryUsageRatio.Properties.AutoWidth = true;
            _monitorVirtualMemoryUsageRatio.Properties.Caption = resources.GetString("_monitorVirtualMemoryUsageRatio.Properties.Caption");
            // 
            // _monitorVirtualMemoryUsageRatioMaximumAllowedLabel
            // 
            _monitorVirtualMemoryUsageRatioMaximumAllowedLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorVirtualMemoryUsageRatioMaximumAllowedLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_monitorVirtualMemoryUsageRatioMaximumAllowedLabel, "_monitorVirtualMemoryUsageRatioMaximumAllowedLabel");
            _monitorVirtualMemoryUsageRatioMaximumAllowedLabel.Name = "_monitorVirtualMemoryUsageRatioMaximumAllowedLabel";
            // 
            // _monitorVirtualMemoryUsageRatioMaximumAllowed
            // 
            _monitorVirtualMemoryUsageRatioMaximumAllowed.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorVirtualMemoryUsageRatioMaximumAllowed.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorVirtualMemoryUsageRatioMaximumAllowed, "_monitorVirtualMemoryUsageRatioMaximumAllowed");
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Name = "_monitorVirtualMemoryUsageRatioMaximumAllowed";
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.AutoHeight")));
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.AutoComplete")));
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.EditMask");
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.MaskType")));
            _monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorCommittedMemoryUsageMaximumAllowed
            // 
            _monitorCommittedMemoryUsageMaximumAllowed.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorCommittedMemoryUsageMaximumAllowed.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorCommittedMemoryUsageMaximumAllowed, "_monitorCommittedMemoryUsageMaximumAllowed");
            _monitorCommittedMemoryUsageMaximumAllowed.Name = "_monitorCommittedMemoryUsageMaximumAllowed";
            _monitorCommittedMemoryUsageMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.AutoHeight")));
            _monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete")));
            _monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.EditMask");
            _monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.MaskType")));
            _monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorCommittedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorPoolNonpagedMemoryUsageMaximumAllowed
            // 
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_monitorPoolNonpagedMemoryUsageMaximumAllowed, "_monitorPoolNonpagedMemoryUsageMaximumAllowed");
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Name = "_monitorPoolNonpagedMemoryUsageMaximumAllowed";
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.AutoHeight = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.AutoHeight")));
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.AutoComplete")));
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.EditMask = resources.GetString("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.EditMask");
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.MaskType")));
            _monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties.Mask.ShowPlaceHolders")));
            // 
            // _monitorCommittedMemoryUsageMaximumAllowedLabel
            // 
            _monitorCommittedMemoryUsageMaximumAllowedLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _monitorCommittedMemoryUsageMaximumAllowedLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_monitorCommittedMemoryUsageMaximumAllowedLabel, "_monitorCommittedMemoryUsageMaximumAllowedLabel");
            _monitorCommittedMemoryUsageMaximumAllowedLabel.Name = "_monitorCommittedMemoryUsageMaximumAllowedLabel";
            // 
            // _poolNonpagedMemoryInfo
            // 
            _poolNonpagedMemoryInfo.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _poolNonpagedMemoryInfo.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            _poolNonpagedMemoryInfo.DialogResult = DialogResult.None;
            resources.ApplyResources(_poolNonpagedMemoryInfo, "_poolNonpagedMemoryInfo");
            _poolNonpagedMemoryInfo.Name = "_poolNonpagedMemoryInfo";
            // 
            // _privateMemoryInfo
            // 
            _privateMemoryInfo.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _privateMemoryInfo.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            _privateMemoryInfo.DialogResult = DialogResult.None;
            resources.ApplyResources(_privateMemoryInfo, "_privateMemoryInfo");
            _privateMemoryInfo.Name = "_privateMemoryInfo";
            // 
            // garvanexLabel7
            // 
            resources.ApplyResources(garvanexLabel7, "garvanexLabel7");
            _subTable2.SetColumnSpan(garvanexLabel7, 4);
            garvanexLabel7.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel7.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel7.Name = "garvanexLabel7";
            // 
            // _virtualMemoryInfo
            // 
            _virtualMemoryInfo.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _virtualMemoryInfo.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            _virtualMemoryInfo.DialogResult = DialogResult.None;
            resources.ApplyResources(_virtualMemoryInfo, "_virtualMemoryInfo");
            _virtualMemoryInfo.Name = "_virtualMemoryInfo";
            // 
            // garvanexLabel16
            // 
            garvanexLabel16.Appearance.Font = (System.Drawing.Font)resources.GetObject("garvanexLabel16.Appearance.Font");
            garvanexLabel16.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel16.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel16, "garvanexLabel16");
            garvanexLabel16.Name = "garvanexLabel16";
            // 
            // garvanexLine2
            // 
            resources.ApplyResources(garvanexLine2, "garvanexLine2");
            garvanexLine2.LineWidth = 1;
            garvanexLine2.Name = "garvanexLine2";
            garvanexLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _subTable3
            // 
            resources.ApplyResources(_subTable3, "_subTable3");
            _subTable3.Controls.Add(_weekDayLabel, 0, 3);
            _subTable3.Controls.Add(_weekDay, 0, 3);
            _subTable3.Controls.Add(_enablePeriodicRestart, 0, 1);
            _subTable3.Controls.Add(_periodicRestartIntervalLabel, 0, 2);
            _subTable3.Controls.Add(_periodicRestartInterval, 1, 2);
            _subTable3.Controls.Add(_periodicRestartUnit, 2, 2);
            _subTable3.Controls.Add(garvanexLabel17, 0, 0);
            _subTable3.LineColor = System.Drawing.Color.Empty;
            _subTable3.LineWidth = 0F;
            _subTable3.Name = "_subTable3";
            // 
            // _weekDayLabel
            // 
            _weekDayLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _weekDayLabel.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_weekDayLabel, "_weekDayLabel");
            _weekDayLabel.Name = "_weekDayLabel";
            _weekDayLabel.Properties.AutoHeight = ((bool)(resources.GetObject("_weekDayLabel.Properties.AutoHeight")));
            _weekDayLabel.Properties.AutoWidth = true;
            _weekDayLabel.Properties.Caption = resources.GetString("_weekDayLabel.Properties.Caption");
            // 
            // _weekDay
            // 
            _subTable3.SetColumnSpan(_weekDay, 2);
            _weekDay.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _weekDay.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_weekDay, "_weekDay");
            _weekDay.Name = "_weekDay";
            _weekDay.Properties.AutoHeight = ((bool)(resources.GetObject("_weekDay.Properties.AutoHeight")));
            _weekDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_weekDay.Properties.Buttons"))))});
            // 
            // _enablePeriodicRestart
            // 
            _enablePeriodicRestart.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _enablePeriodicRestart.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_enablePeriodicRestart, "_enablePeriodicRestart");
            _enablePeriodicRestart.Name = "_enablePeriodicRestart";
            _enablePeriodicRestart.Properties.AutoHeight = ((bool)(resources.GetObject("_enablePeriodicRestart.Properties.AutoHeight")));
            _enablePeriodicRestart.Properties.AutoWidth = true;
            _enablePeriodicRestart.Properties.Caption = resources.GetString("_enablePeriodicRestart.Properties.Caption");
            // 
            // _periodicRestartIntervalLabel
            // 
            _periodicRestartIntervalLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartIntervalLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_periodicRestartIntervalLabel, "_periodicRestartIntervalLabel");
            _periodicRestartIntervalLabel.Name = "_periodicRestartIntervalLabel";
            // 
            // _periodicRestartInterval
            // 
            _periodicRestartInterval.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartInterval.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_periodicRestartInterval, "_periodicRestartInterval");
            _periodicRestartInterval.Name = "_periodicRestartInterval";
            _periodicRestartInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartInterval.Properties.AutoHeight")));
            _periodicRestartInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_periodicRestartInterval.Properties.Mask.AutoComplete")));
            _periodicRestartInterval.Properties.Mask.EditMask = resources.GetString("_periodicRestartInterval.Properties.Mask.EditMask");
            _periodicRestartInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_periodicRestartInterval.Properties.Mask.MaskType")));
            _periodicRestartInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_periodicRestartInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // _periodicRestartUnit
            // 
            _periodicRestartUnit.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartUnit.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_periodicRestartUnit, "_periodicRestartUnit");
            _periodicRestartUnit.Name = "_periodicRestartUnit";
            _periodicRestartUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartUnit.Properties.AutoHeight")));
            _periodicRestartUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartUnit.Properties.Buttons"))))});
            // 
            // garvanexLabel17
            // 
            resources.ApplyResources(garvanexLabel17, "garvanexLabel17");
            _subTable3.SetColumnSpan(garvanexLabel17, 3);
            garvanexLabel17.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel17.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel17.Name = "garvanexLabel17";
            // 
            // _subTable4
            // 
            resources.ApplyResources(_subTable4, "_subTable4");
            _subTable4.Controls.Add(_enablePeriodicRestartHours, 0, 0);
            _subTable4.Controls.Add(_periodicRestartHoursFromLabel, 0, 2);
            _subTable4.Controls.Add(_periodicRestartHoursToLabel, 2, 2);
            _subTable4.Controls.Add(_periodicRestartHoursFrom, 1, 2);
            _subTable4.Controls.Add(_periodicRestartHoursTo, 3, 2);
            _subTable4.Controls.Add(garvanexLabel8, 0, 1);
            _subTable4.LineColor = System.Drawing.Color.Empty;
            _subTable4.LineWidth = 0F;
            _subTable4.Name = "_subTable4";
            // 
            // _enablePeriodicRestartHours
            // 
            _subTable4.SetColumnSpan(_enablePeriodicRestartHours, 4);
            _enablePeriodicRestartHours.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _enablePeriodicRestartHours.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_enablePeriodicRestartHours, "_enablePeriodicRestartHours");
            _enablePeriodicRestartHours.Name = "_enablePeriodicRestartHours";
            _enablePeriodicRestartHours.Properties.AutoHeight = ((bool)(resources.GetObject("_enablePeriodicRestartHours.Properties.AutoHeight")));
            _enablePeriodicRestartHours.Properties.AutoWidth = true;
            _enablePeriodicRestartHours.Properties.Caption = resources.GetString("_enablePeriodicRestartHours.Properties.Caption");
            // 
            // _periodicRestartHoursFromLabel
            // 
            _periodicRestartHoursFromLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartHoursFromLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_periodicRestartHoursFromLabel, "_periodicRestartHoursFromLabel");
            _periodicRestartHoursFromLabel.Name = "_periodicRestartHoursFromLabel";
            // 
            // _periodicRestartHoursToLabel
            // 
            _periodicRestartHoursToLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartHoursToLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_periodicRestartHoursToLabel, "_periodicRestartHoursToLabel");
            _periodicRestartHoursToLabel.Name = "_periodicRestartHoursToLabel";
            // 
            // _periodicRestartHoursFrom
            // 
            _periodicRestartHoursFrom.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartHoursFrom.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_periodicRestartHoursFrom, "_periodicRestartHoursFrom");
            _periodicRestartHoursFrom.Name = "_periodicRestartHoursFrom";
            _periodicRestartHoursFrom.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartHoursFrom.Properties.AutoHeight")));
            _periodicRestartHoursFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartHoursFrom.Properties.Buttons"))))});
            _periodicRestartHoursFrom.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            _periodicRestartHoursFrom.Properties.Mask.EditMask = resources.GetString("_periodicRestartHoursFrom.Properties.Mask.EditMask");
            // 
            // _periodicRestartHoursTo
            // 
            _periodicRestartHoursTo.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _periodicRestartHoursTo.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_periodicRestartHoursTo, "_periodicRestartHoursTo");
            _periodicRestartHoursTo.Name = "_periodicRestartHoursTo";
            _periodicRestartHoursTo.Properties.AutoHeight = ((bool)(resources.GetObject("_periodicRestartHoursTo.Properties.AutoHeight")));
            _periodicRestartHoursTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_periodicRestartHoursTo.Properties.Buttons"))))});
            _periodicRestartHoursTo.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            _periodicRestartHoursTo.Properties.Mask.EditMask = resources.GetString("_periodicRestartHoursTo.Properties.Mask.EditMask");
            // 
            // garvanexLabel8
            // 
            resources.ApplyResources(garvanexLabel8, "garvanexLabel8");
            _subTable4.SetColumnSpan(garvanexLabel8, 4);
            garvanexLabel8.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel8.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel8.Name = "garvanexLabel8";
            // 
            // _enableWatchdog
            // 
            _enableWatchdog.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _enableWatchdog.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_enableWatchdog, "_enableWatchdog");
            _enableWatchdog.Name = "_enableWatchdog";
            _enableWatchdog.Properties.AutoHeight = ((bool)(resources.GetObject("_enableWatchdog.Properties.AutoHeight")));
            _enableWatchdog.Properties.AutoWidth = true;
            _enableWatchdog.Properties.Caption = resources.GetString("_enableWatchdog.Properties.Caption");
            // 
            // garvanexLabel9
            // 
            garvanexLabel9.Appearance.Font = (System.Drawing.Font)resources.GetObject("garvanexLabel9.Appearance.Font");
            garvanexLabel9.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            garvanexLabel9.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(garvanexLabel9, "garvanexLabel9");
            garvanexLabel9.Name = "garvanexLabel9";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.Controls.Add(_restartWhenNoWritableDir, 0, 1);
            garvanexTableLayoutPanel1.Controls.Add(_storageAbsenceTimeoutLabel, 0, 3);
            garvanexTableLayoutPanel1.Controls.Add(_storageAbsenceTimeout, 1, 3);
            garvanexTableLayoutPanel1.Controls.Add(garvanexLabel10, 0, 0);
            garvanexTableLayoutPanel1.Controls.Add(garvanexLabel12, 0, 2);
            garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            garvanexTableLayoutPanel1.LineWidth = 0F;
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _restartWhenNoWritableDir
            // 
            garvanexTableLayoutPanel1.SetColumnSpan(_restartWhenNoWritableDir, 3);
            _restartWhenNoWritableDir.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _restartWhenNoWritableDir.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_restartWhenNoWritableDir, "_restartWhenNoWritableDir");
            _restartWhenNoWritableDir.Name = "_restartWhenNoWritableDir";
            _restartWhenNoWritableDir.Properties.AutoHeight = ((bool)(resources.GetObject("_restartWhenNoWritableDir.Properties.AutoHeight")));
            _restartWhenNoWritableDir.Properties.AutoWidth = true;
            _restartWhenNoWritableDir.Properties.Caption = resources.GetString("_restartWhenNoWritableDir.Properties.Caption");
            // 
            // _storageAbsenceTimeoutLabel
            // 
            _storageAbsenceTimeoutLabel.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _storageAbsenceTimeoutLabel.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlStyle;
            resources.ApplyResources(_storageAbsenceTimeoutLabel, "_storageAbsenceTimeoutLabel");
            _storageAbsenceTimeoutLabel.Name = "_storageAbsenceTimeoutLabel";
            // 
            // _storageAbsenceTimeout
            // 
            _storageAbsenceTimeout.CscControlProperties.ControlStyle = ControlStyleKind.HorizontalRuleText;
            _storageAbsenceTimeout.CscControlProperties.UiStyleConrtollerStyle = Style.NumericEditPresetStyle;
            resources.ApplyResources(_storageAbsenceTimeout, "_storageAbsenceTimeout");
            _storageAbsenceTimeout.Name = "_storageAbsenceTimeout";
            _storageAbsenceTimeout.Properties.AutoHeight = ((bool)(resources.GetObject("_storageAbsenceTimeout.Properties.AutoHeight")));
            _storageAbsenceTimeout.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_storageAbsenceTimeout.Properties.Mask.AutoComplete")));
            _storageAbsenceTimeout.Properties.Mask.EditMask = resources.GetString("_storageAbsenceTimeout.Properties.Mask.EditMask");
            _storageAbsenceTimeout.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_storageAbsenceTimeout.Properties.Mask.MaskType")));
            _storageAbsenceTimeout.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_storageAbsenceTimeout.Properties.Mask.ShowPlaceHolders")));
            // 
            // garvanexLabel10
            // 
            resources.ApplyResources(garvanexLabel10, "garvanexLabel10");
            garvanexTableLayoutPanel1.SetColumnSpan(garvanexLabel10, 3);
            garvanexLabel10.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel10.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel10.Name = "garvanexLabel10";
            // 
            // garvanexLabel12
            // 
            resources.ApplyResources(garvanexLabel12, "garvanexLabel12");
            garvanexTableLayoutPanel1.SetColumnSpan(garvanexLabel12, 3);
            garvanexLabel12.CscControlProperties.ControlStyle = ControlStyleKind.HintLabel;
            garvanexLabel12.CscControlProperties.UiStyleConrtollerStyle = Style.LabelControlIndentedStyle;
            garvanexLabel12.Name = "garvanexLabel12";
            // 
            // WatchdogView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tableLayout);
            Name = "WatchdogView";
            _tableLayout.ResumeLayout(false);
            _tableLayout.PerformLayout();
            _subTable1.ResumeLayout(false);
            _subTable1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_graceInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_rebootInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_nuberOfFailuresToReboot.Properties).EndInit();
            _subTable2.ResumeLayout(false);
            _subTable2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_monitorCommittedMemoryUsageRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPoolNonpagedMemoryUsage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPrivateMemoryUsageRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPrivateMemoryUsageRatioMaximumAllowed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorVirtualMemoryUsageRatio.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorVirtualMemoryUsageRatioMaximumAllowed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorCommittedMemoryUsageMaximumAllowed.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_monitorPoolNonpagedMemoryUsageMaximumAllowed.Properties).EndInit();
            _subTable3.ResumeLayout(false);
            _subTable3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_weekDayLabel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_weekDay.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_enablePeriodicRestart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartInterval.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartUnit.Properties).EndInit();
            _subTable4.ResumeLayout(false);
            _subTable4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_enablePeriodicRestartHours.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartHoursFrom.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_periodicRestartHoursTo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_enableWatchdog.Properties).EndInit();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_restartWhenNoWritableDir.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_storageAbsenceTimeout.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}
		#endregion

		/// <summary>
		/// Container created at the start of InitializeComponent and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Outer single-column table that stacks the section headings, lines and sub-tables by row
		/// index.
		/// </summary>
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _tableLayout;
		private Garvanex.Controls.Controls.CscLabel labelControl2;
		private Garvanex.Controls.UserControls.CscLine line1;
		private Garvanex.Controls.UserControls.CscLine line2;
		private Garvanex.Controls.Controls.CscLabel labelControl1;
		private Garvanex.Controls.UserControls.CscLine garvanexLine1;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _subTable1;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel3;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel1;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel2;
		private Garvanex.Controls.Controls.CscTextEdit _graceInterval;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel4;
		private Garvanex.Controls.Controls.CscTextEdit _rebootInterval;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel5;
		private Garvanex.Controls.Controls.CscTextEdit _nuberOfFailuresToReboot;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel7;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel6;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _subTable2;
		/// <summary>
		/// Its CheckedChanged handler from the constructor enables the two controls that follow.
		/// Checked is bound to IsWatchdogUsedCommitedBytesRatioThresholdEnabled.
		/// </summary>
		private Garvanex.Controls.Controls.CscCheckEdit _monitorCommittedMemoryUsageRatio;
		private Garvanex.Controls.Controls.CscLabel _monitorCommittedMemoryUsageMaximumAllowedLabel;
		private Garvanex.Controls.Controls.CscTextEdit _monitorCommittedMemoryUsageMaximumAllowed;
		private Garvanex.Controls.Controls.CscCheckEdit _monitorPoolNonpagedMemoryUsage;
		private Garvanex.Controls.Controls.CscLabel _monitorPoolNonpagedMemoryUsageMaximumAllowedLabel;
		private Garvanex.Controls.Controls.CscTextEdit _monitorPoolNonpagedMemoryUsageMaximumAllowed;
		private Garvanex.Controls.Controls.CscCheckEdit _monitorPrivateMemoryUsageRatio;
		private Garvanex.Controls.Controls.CscLabel _monitorPrivateMemoryUsageRatioMaximumAllowedLabel;
		private Garvanex.Controls.Controls.CscTextEdit _monitorPrivateMemoryUsageRatioMaximumAllowed;
		private Garvanex.Controls.Controls.CscCheckEdit _monitorVirtualMemoryUsageRatio;
		private Garvanex.Controls.Controls.CscLabel _monitorVirtualMemoryUsageRatioMaximumAllowedLabel;
		private Garvanex.Controls.Controls.CscTextEdit _monitorVirtualMemoryUsageRatioMaximumAllowed;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel16;
		private Garvanex.Controls.UserControls.CscLine garvanexLine2;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel17;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _subTable3;
		private Garvanex.Controls.Controls.CscCheckEdit _enablePeriodicRestart;
		private Garvanex.Controls.Controls.CscLabel _periodicRestartIntervalLabel;
		private Garvanex.Controls.Controls.CscTextEdit _periodicRestartInterval;
		/// <summary>
		/// Lookup whose entries come from viewModel.PeriodicRestartUnits. Its EditValue is bound to
		/// PeriodicRestartUnit, which also decides whether the week-day controls are enabled.
		/// </summary>
		private Garvanex.Controls.Controls.CscLookupEdit _periodicRestartUnit;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _subTable4;
		/// <summary>
		/// Forced unchecked at construction and on every toggle of _enablePeriodicRestart. It gates
		/// the From/To time editors through its own CheckedChanged handler.
		/// </summary>
		private Garvanex.Controls.Controls.CscCheckEdit _enablePeriodicRestartHours;
		private Garvanex.Controls.Controls.CscLabel _periodicRestartHoursFromLabel;
		private Garvanex.Controls.Controls.CscLabel _periodicRestartHoursToLabel;
		/// <summary>
		/// Bound to IsWatchdogEnabled. No constructor handler ties other editors' Enabled state to
		/// it.
		/// </summary>
		private Garvanex.Controls.Controls.CscCheckEdit _enableWatchdog;
		private Garvanex.Controls.Controls.CscTimeEdit _periodicRestartHoursFrom;
		private Garvanex.Controls.Controls.CscTimeEdit _periodicRestartHoursTo;
		private Garvanex.Controls.Controls.CscLabel garvanexLabel8;
		private Garvanex.Controls.UserControls.CscSimpleInfoImageButton _systemCommittedMemoryInfo;
		private Garvanex.Controls.UserControls.CscSimpleInfoImageButton _poolNonpagedMemoryInfo;
		private Garvanex.Controls.UserControls.CscSimpleInfoImageButton _privateMemoryInfo;
		private Garvanex.Controls.UserControls.CscSimpleInfoImageButton _virtualMemoryInfo;
		/// <summary>
		/// A check edit despite its name. It holds IsWeekDayEnabled and is enabled only when the
		/// unit is Weeks.
		/// </summary>
		private CscCheckEdit _weekDayLabel;
		/// <summary>
		/// Its list is filled in culture order in OnViewModelBinding, and its EditValue holds a
		/// DayOfWeek.
		/// </summary>
		private CscLookupEdit _weekDay;
		private CscLine garvanexLine3;
		private CscLabel garvanexLabel9;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel garvanexTableLayoutPanel1;
		/// <summary>
		/// Bound through EditValue to IsWritableDirectoryUnavailabilityTimeoutEnabled, the flag
		/// that also drives the timeout controls below.
		/// </summary>
		private Garvanex.Controls.Controls.CscCheckEdit _restartWhenNoWritableDir;
		private Garvanex.Controls.Controls.CscLabel _storageAbsenceTimeoutLabel;
		/// <summary>
		/// Bound to WritableDirectoryUnavailabilityTimeout. It is enabled only while the model flag
		/// is true, and the label above supplies this property's display name in FieldNames.
		/// </summary>
		private Garvanex.Controls.Controls.CscTextEdit _storageAbsenceTimeout;
		private CscLabel garvanexLabel10;
		private CscLabel garvanexLabel12;
	}
}

/*
 * Edits a duration quota: a check box turns the quota on, and a numeric field plus a unit lookup
 * give its length. Each control is bound to DurationQuotaPageViewModel. The duration controls are
 * enabled only while the check box is checked.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Resources;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
	public partial class DurationQuotaPageView : CscXtraView
	{
		private LookupHelpers.RepositoryItemLookUpEditManager _manager;

		#region 'Ctor'

		public DurationQuotaPageView()
		{
			InitializeComponent();

			_storageDurationUnit.Properties.FormatForLookupEntry();
			_manager = new LookupHelpers.RepositoryItemLookUpEditManager(_storageDurationUnit.Properties);

			// Syncs the enabled state once from the designer's initial check value; after that,
			// the handler below keeps it in step with each check change.
			_storageDurationLabel.Enabled = _enableDurationQuota.Checked;
			_storageDurationLabel.Enabled = _enableDurationQuota.Checked;
			_storageDuration.Enabled = _enableDurationQuota.Checked;
			_storageDurationUnit.Enabled = _enableDurationQuota.Checked;

			_enableDurationQuota.CheckStateChanged += (o, e) =>
													  {
														  _storageDurationLabel.Enabled = _enableDurationQuota.Checked;
														  _storageDurationLabel.Enabled = _enableDurationQuota.Checked;
														  _storageDuration.Enabled = _enableDurationQuota.Checked;
														  _storageDurationUnit.Enabled = _enableDurationQuota.Checked;
													  };
		}

		#endregion

		#region Properties

		public DurationQuotaPageViewModel DurationQuotaPageViewModel
		{
			get { return (DurationQuotaPageViewModel)ViewModel; }
		}

		#endregion

		#region Methods

		protected override void BindViewModel()
		{
			// The lookup's data source is set before its EditValue binding is added.
			// UnbindViewModel clears the bindings before dropping the data source.
			_storageDurationUnit.Properties.DataSource = DurationQuotaPageViewModel.DateIntervals;
			_storageDurationUnit.Properties.UpdateRowCount(10);

			ControlBindings.AddBinding(_enableDurationQuota,
									   x => x.Checked,
									   DurationQuotaPageViewModel,
									   x => x.IsQuotaManagementEnabled);

			// Duration is a double in the view model and is bound to the masked text edit's
			// EditValue.
			ControlBindings.AddBinding(_storageDuration,
									   x => x.EditValue,
									   DurationQuotaPageViewModel,
									   x => x.Duration);

			ControlBindings.AddBinding(_storageDurationUnit,
									   x => x.EditValue,
									   DurationQuotaPageViewModel,
									   x => x.DateInterval);
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
			_storageDurationUnit.Properties.DataSource = null;
		}

		#endregion
	}
}

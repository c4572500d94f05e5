/*
 * Shows automated backup status by reading the parent's backup configuration data in Load. Last
 * and next run times are converted to UI time, or set to null when unset, and the last error is
 * kept only when a last run time exists; Load then calls UpdateState and ResetChanges.
 */
using System;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.MainView.AutomatedBackupConfiguration
{
    [View(typeof(AutomatedBackupStatusPageView))]
    public class AutomatedBackupStatusPageViewModel : PageViewModel
    {
        /// <summary>
        /// Parent must be non-null, because Load reads its configuration data.
        /// </summary>
        public AutomatedBackupStatusPageViewModel(AutomatedBackupConfigurationViewModel parent)
        {
            Parent = parent;
            RegisterProperty(() => LastTime);
            RegisterProperty(() => NextTime);
            RegisterProperty(() => LastError);
        }

        public AutomatedBackupConfigurationViewModel Parent { get; private set; }

        public override void Load()
        {
            var config = Parent.AutoBackupConfigurationData;

            // A Ticks value of zero (DateTime.MinValue) marks an unset time, so it becomes null
            // instead of being converted.
            LastTime = config.LastTime.Ticks != 0 ? ConversionHelpers.FromServerToUiTime(config.LastTime) : (DateTime?)null;
            NextTime = config.NextTime.Ticks != 0 ? ConversionHelpers.FromServerToUiTime(config.NextTime) : (DateTime?)null;
            // LastError is checked against the converted LastTime, so with no recorded last run it
            // is null even if the configuration holds an error code.
            LastError = LastTime != null ? config.LastError : (int?)null;

            UpdateState();
            ResetChanges();
        }

        public DateTime? LastTime { get; private set; }
        public DateTime? NextTime { get; private set; }
        public int? LastError { get; private set; }
    }
}

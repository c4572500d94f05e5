/*
 * Edits the server's fallback storage activation timeout in whole seconds: Load divides the server
 * value by 1000, the bound property is validated against 60 to 300 seconds, and Save multiplies by
 * 1000 on the way back.
 */
using System;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
        [View(typeof(FallbackPageView))]
        public class FallbackPageViewModel : PageViewModel
        {
            private readonly CentralServer.Server _server;

            public FallbackPageViewModel(CentralServer.Server server)
            {
                _server = server;

                // Both bounds come from TimeSpan: one minute gives 60 and five minutes gives 300,
                // and the same two numbers fill the message format.
                AddValidationRule<FallbackPageViewModel, int>(() => FallbackStorageActivationTimeout, () => this, x => ValidationHelpers.IsInRange(x.FallbackStorageActivationTimeout, (int)TimeSpan.FromMinutes(1).TotalSeconds,(int)TimeSpan.FromMinutes(5).TotalSeconds),
                    x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, (int)TimeSpan.FromMinutes(1).TotalSeconds, (int)TimeSpan.FromMinutes(5).TotalSeconds));

                ResetChanges();
            }

            [UsedImplicitly]
            public int FallbackStorageActivationTimeout
            {
                get => _timeOut;
                set => SetProperty2(ref _timeOut, value, nameof(FallbackStorageActivationTimeout));
            }

            public override void Load()
            {
                // Integer division truncates, so 90500 loads as 90 and later saves as 90000; the
                // field is set directly, not through SetProperty2.
                _timeOut = _server.FallbackStorageActivationTimeout/1000;
                // Called after the field is filled so tracked changes start from the loaded value.
                ResetChanges();
            }

            [TrackChanges]
            private int _timeOut;

        public override void Save()
        {
            // Scales seconds back up, e.g. 120 becomes 120000.
            _server.FallbackStorageActivationTimeout = _timeOut*1000;
        }
    }
}

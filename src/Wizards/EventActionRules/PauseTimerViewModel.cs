/*
 * Dialog model for a rule's pause settings: a delay, an execution interval and a pause mode. Both
 * time spans are validated against a range from zero to one millisecond below
 * EventActionRule.MaximumPauseTimeMs. OK closes with true only when validation passes; otherwise
 * it raises a validation error and the dialog stays open. Cancel always closes with false.
 */
using System;
using System.Linq.Expressions;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class PauseTimerViewModel : DialogViewModel
    {
        TimeSpan _delay;
        TimeSpan _executionInterval;
        EventActionRulePauseMode _pauseMode;

        public PauseTimerViewModel()
        {
            // Subtracting one millisecond keeps the cap below the rule maximum. A maximum of 60000
            // ms gives a cap of 59999 ms.
            MaxDelay = TimeSpan.FromMilliseconds(EventActionRule.MaximumPauseTimeMs - 1);

            Caption = Properties.Resources.PauseTimerViewModel_Caption;

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            // Both rules share the same 0-to-MaxDelay range and the same message format. The
            // message is filled with both bounds, formatted by the timespan formatter.
            AddValidationRule(() => Delay, () => this, x => x.Delay.IsInRange(TimeSpan.FromMinutes(0), x.MaxDelay),
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(0).FormatWith(Globals.Formatters.TimespanFormatter), x.MaxDelay.FormatWith(Globals.Formatters.TimespanFormatter)));

            AddValidationRule(() => ExecutionInterval, () => this, x => x.ExecutionInterval.IsInRange(TimeSpan.FromMinutes(0), x.MaxDelay),
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, TimeSpan.FromMinutes(0).FormatWith(Globals.Formatters.TimespanFormatter), x.MaxDelay.FormatWith(Globals.Formatters.TimespanFormatter)));
        }

        TimeSpan MaxDelay { get; }

        /// <summary>
        /// Raises the control's upper bound to the current value when that value exceeds MaxDelay,
        /// so the bound never sits below the value held. Validation still rejects such a value.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public TimeSpan UiMaxDelay => MaxDelay >= Delay ? MaxDelay : Delay;

        /// <summary>
        /// Same widening as UiMaxDelay, applied to the execution interval.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public TimeSpan UiMaxExecutionInterval => MaxDelay >= ExecutionInterval ? MaxDelay : ExecutionInterval;

        public ICommand OkCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }

        public TimeSpan Delay
        {
            get => _delay;
            set => SetProperty2(ref _delay, value, nameof(Delay));
        }

        public TimeSpan ExecutionInterval
        {
            get => _executionInterval;
            set => SetProperty2(ref _executionInterval, value, nameof(ExecutionInterval));
        }

        public EventActionRulePauseMode PauseMode
        {
            get => _pauseMode;
            set => SetProperty2(ref _pauseMode, value, nameof(PauseMode));
        }

        protected virtual bool CanExecuteCancelCommand()
        {
            return true;
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return true;
        }

        protected virtual void ExecuteCancelCommand()
        {
            Close(false);
        }

        protected virtual void ExecuteOkCommand()
        {
            // Close is reached only after every validation rule passes.
            if(Validate() == false)
            {
                RaiseValidationError();
                return;
            }
            Close(true);
        }
    }
}

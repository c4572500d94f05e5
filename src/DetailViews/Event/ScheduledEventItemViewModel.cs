/*
 * A dialog view model that edits a copy of a ScheduledEventItem's Day and Time and writes the
 * result back as seconds only when OK passes validation. Cancel closes the dialog and leaves the
 * item as it was. The constructor resets change tracking after copying the values. OK can only run
 * when IsChanged is true, so it stays disabled until the user edits something.
 */
using System;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class ScheduledEventItemViewModel : DialogViewModel
    {
        private readonly ScheduledEventItem _item;
        private int _day;
        private DateTime _time;

        public ScheduledEventItemViewModel(ScheduledEventItem item)
        {
            _item = item;
            Day = item.Day;
            Time = item.Time;

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            Caption = Properties.Resources.ScheduledEventItemViewModel_Caption;
            Result = new CsObjectViewDialogResult();
            ResetChanges();
            UpdateState();
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew => _item?.IsNew ?? false;

        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Day
        {
            get => _day;
            set => SetField2(ref _day, value);
        }

        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DateTime Time
        {
            get => _time;
            set => SetField2(ref _time, value);
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return IsChanged;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteOkCommand()
        {
            // Invalid input stops here and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // Both branches convert Day and Time to seconds and pass them through
            // FromUiToServerSeconds1 with a span. Week days use a full week as the span and the
            // other entries use a single day.
            if (Csc.Infrastructure.Tools.Formatters.DayFormatter.IsWeekDay(Day))
            {
                // transform UI data to server data (7 UI week days to 7 server week days)
                var secSinceWeekStart = ConversionHelpers.ConvertWeekDayTimeToSeconds(Day, Time);
                _item.SecondsSinceWeekStart = ConversionHelpers.FromUiToServerSeconds1(secSinceWeekStart, 7 * Consts.SecondsInDay);
            }
            else
            {
                // transform UI data to server data (a single day, offset by the selected day index)
                var seconds = ConversionHelpers.ConvertWeekDayTimeToSeconds(Day, Time);
                var secondsConverted = ConversionHelpers.FromUiToServerSeconds1(seconds, Consts.SecondsInDay);
                // The converted time of day is offset by whole days. For example, if this branch
                // is taken with Day 8, it adds 8 * SecondsInDay to the converted seconds.
                _item.SecondsSinceWeekStart = Day * Consts.SecondsInDay + secondsConverted;
            }

            Close(true);
        }
    }
}

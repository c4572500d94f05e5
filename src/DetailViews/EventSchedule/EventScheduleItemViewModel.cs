/*
 * Holds the edited start and end day and time of one EventScheduleItem and writes them back to it
 * when OK succeeds. The constructor reads the item through ScheduleItem, sets the four tracked
 * properties and then resets change tracking, so the dialog opens unchanged. OK validates, turns
 * each day and time pair into a seconds value on the item and closes with true; Cancel closes with
 * false without touching the item.
 */
using System;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Infrastructure.Tools.Formatters;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public class EventScheduleItemViewModel : DialogViewModel
    {
        private readonly EventScheduleItem _item;

        private int _dayFrom;
        private int _dayTo;
        private DateTime _timeFrom;
        private DateTime _timeTo;

        public EventScheduleItemViewModel(EventScheduleItem item)
        {
            Caption = Resources.EventScheduleItemViewModel_Caption;
            
            Result = new CsObjectViewDialogResult();

            // The lambda reads _item only when called, which is after it is assigned below.
            RegisterGetIsChangedDelegate(() => _item.IsNew());
            
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            _item = item;
            var schedule = new ScheduleItem(item);
            DayFrom = schedule.StartDay;
            TimeFrom = schedule.StartDateTime;

            DayTo = schedule.EndDay;
            TimeTo = schedule.EndDateTime;

            // Clears the tracking set off by the four assignments above, so loading the item does
            // not count as an edit.
            ResetChanges();

            Update();
        }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int DayFrom
        {
            get { return _dayFrom; }
            set { SetField(ref _dayFrom, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public int DayTo
        {
            get { return _dayTo; }
            set { SetField(ref _dayTo, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public DateTime TimeFrom
        {
            get { return _timeFrom; }
            set { SetField(ref _timeFrom, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public DateTime TimeTo
        {
            get { return _timeTo; }
            set { SetField(ref _timeTo, value); }
        }

        [NotifyPropertyChanged(false)]
        public bool IsCustomDay
        {
            // Computed from DayFrom on every read, so it changes whenever the start day does.
            get { return DayFormatter.IsCustomDay(DayFrom); }
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            // OK is available only while IsChanged reports changes.
            return IsChanged;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteOkCommand()
        {
            // On failed validation the item is left untouched and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // A week day is converted against a one-week period (604800 = 7 × 86400 seconds) with
            // no extra offset.
            if (DayFormatter.IsWeekDay(DayFrom))
            {
                var weekTimeFromWeekDay = DayFrom.ConvertWeekDayTimeToSeconds(TimeFrom);
                _item.TimeFrom = weekTimeFromWeekDay.FromUiToServerSeconds(604800);
            }
            else
            {
                var weekTimeFromCustomDay = DayFrom.ConvertWeekDayTimeToSeconds(TimeFrom);
                // Any other start day uses a one-day period and then adds that day's offset, so
                // DayFrom 8 adds 8 × 86400 = 691200 seconds.
                _item.TimeFrom = weekTimeFromCustomDay.FromUiToServerSeconds(86400) + DayFrom * 86400;
            }

            // The end branch is also picked by DayFrom; in the custom branch the end time is
            // paired with DayFrom rather than DayTo, so both times get the same day offset.
            if (DayFormatter.IsWeekDay(DayFrom))
            {
                var weekTimeFromWeekDay = DayTo.ConvertWeekDayTimeToSeconds(TimeTo);
                _item.TimeTo = weekTimeFromWeekDay.FromUiToServerSeconds(604800);
            }
            else
            {
                var weekTimeFromCustomDay = DayFrom.ConvertWeekDayTimeToSeconds(TimeTo);
                _item.TimeTo = weekTimeFromCustomDay.FromUiToServerSeconds(86400) + DayFrom * 86400;
            }

            // Reached only after both item times are written.
            Close(true);
        }
    }
}

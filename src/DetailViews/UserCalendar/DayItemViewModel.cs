/*
 * Edits a dialog-local copy of one DayItem's day and date. Assigning RecordingScheduleItem copies
 * its values into private fields and resets change tracking. The view then edits Day and Date. OK
 * validates, writes both values back to the item and closes with true. Cancel closes with false
 * and leaves the item untouched. A validation rule rejects a Date that another entry in Items
 * already uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    public sealed class DayItemViewModel : DialogViewModel
    {
        private DateTime _date;
        private int _day;

        // Private members

        private DayItem _recordingScheduleItem;

        public DayItemViewModel()
        {
            Caption = Resources.RecordingScheduleDetailView_DayColumn_Caption;
            Result = new CsObjectViewDialogResult();
            IconBitmap = Images.icon_16_recording_schedule;
            OkCommand = new HardCommand(executeHandler: ExecuteOkCommand,
                                        canExecuteHandler: CanExecuteOkCommand);
            CancelCommand = new HardCommand(executeHandler: ExecuteCancelCommand,
                                            canExecuteHandler: CanExecuteCancelCommand);

            // The rule finds the first entry in Items whose Date equals the edited Date. It passes
            // when none exists, when Items is null, or when that entry is the item being edited.
            // Example: A has day 1 and B has day 2; editing A and choosing day 2 finds B, which is
            // not A, so validation fails. Keeping day 1 finds A itself and passes.
            AddValidationRule(property: () => Date,
                              source: () => this,
                              rule: (x) => Items?.FirstOrDefault(i => i.Date == x.Date) is not {} foundItem ||
                                           foundItem == x.RecordingScheduleItem,
                              message: (x) => string.Format(Resources
                                                                .GenericValidation_FieldNotUnique_ErrorFormat));
        }

        /// <summary>
        /// This is the list that the uniqueness rule searches. Leaving it null turns the rule off.
        /// </summary>
        public IList<DayItem> Items { get; set; }

        public DayItem RecordingScheduleItem
        {
            get => _recordingScheduleItem;
            set
            {
                // When SetField reports no change, the fields are not reloaded and the change
                // baseline stays as it is.
                if (!SetField(ref _recordingScheduleItem, value))
                {
                    return;
                }

                // Writes the backing fields directly, and ResetChanges then makes the loaded
                // values the unchanged baseline.
                _day = _recordingScheduleItem.Day;
                _date = _recordingScheduleItem.Date;
                ResetChanges();
                Update();
            }
        }

        // Commands

        public ICommand CancelCommand { get; }

        // Properties

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int Day
        {
            get => _day;
            set => SetField2(ref _day, value);
        }

        // Commands

        public ICommand OkCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public DateTime Date
        {
            get => _date;
            set => SetField2(ref _date, value);
        }

        //------------------------------------------------------------

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            return true;
        }

        //------------------------------------------------------------

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void ExecuteOkCommand()
        {
            // On failure the dialog stays open and the item keeps its old values.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // RecordingScheduleItem must have been assigned before OK runs, because the edited
            // values are written into that item.
            _recordingScheduleItem.Day = Day;
            _recordingScheduleItem.Date = Date;
            Close(true);
        }
    }
}

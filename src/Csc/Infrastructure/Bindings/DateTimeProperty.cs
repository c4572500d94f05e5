using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A date and time edited in two controls: <see cref="Date"/> sets the day and keeps the time,
    /// <see cref="Time"/> sets the time of day and keeps the day; <see cref="Value"/> is both.
    /// Rules on it are reported under the name of the part they name.
    /// </summary>
    public class DateTimeProperty : ChangeableViewModel
    {
        private DateTime _value;

        [TrackChanges]
        public DateTime Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                OnPropertyChanged(nameof(Value));
                OnPropertyChanged(nameof(Date));
                OnPropertyChanged(nameof(Time));
                UpdateState();
            }
        }

        /// <summary>
        /// The day of <see cref="Value"/> (at midnight); setting it keeps the time of day.
        /// </summary>
        public DateTime Date
        {
            get { return _value.Date; }
            set { Value = value.Date + _value.TimeOfDay; }
        }

        /// <summary>
        /// <see cref="Value"/> as the time editor shows it; setting it keeps the day and takes
        /// the time of day.
        /// </summary>
        public DateTime Time
        {
            get { return _value; }
            set { Value = _value.Date + value.TimeOfDay; }
        }
    }
}

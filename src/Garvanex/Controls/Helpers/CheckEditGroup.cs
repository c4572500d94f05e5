using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Check edits that act as one radio group: each stands for a value, the checked one gives
    /// <see cref="Value"/>, and setting Value checks the edit of that value (none when no edit has
    /// it). The checked edit cannot be unchecked by a click; another one is chosen instead.
    /// </summary>
    public class CheckEditGroup<T> : INotifyPropertyChanged, IEnumerable<KeyValuePair<CheckEdit, T>>
    {
        private readonly List<KeyValuePair<CheckEdit, T>> _edits = new List<KeyValuePair<CheckEdit, T>>();
        private T _value;
        private bool _updating;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when <see cref="Value"/> changed.
        /// </summary>
        public event EventHandler ValueChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                var changed = !EqualityComparer<T>.Default.Equals(_value, value);
                _value = value;
                ShowValue();
                if (changed)
                {
                    OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Adds <paramref name="edit"/> as the edit of <paramref name="value"/>.
        /// </summary>
        public void Add(CheckEdit edit, T value)
        {
            if (edit == null)
            {
                throw new ArgumentNullException(nameof(edit));
            }

            _edits.Add(new KeyValuePair<CheckEdit, T>(edit, value));
            edit.CheckedChanged += Edit_CheckedChanged;
            _updating = true;
            try
            {
                edit.Checked = EqualityComparer<T>.Default.Equals(_value, value);
            }
            finally
            {
                _updating = false;
            }
        }

        public IEnumerator<KeyValuePair<CheckEdit, T>> GetEnumerator()
        {
            return _edits.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void Edit_CheckedChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }

            var entry = _edits.First(x => ReferenceEquals(x.Key, sender));
            if (entry.Key.Checked)
            {
                Value = entry.Value;
            }
            else
            {
                // A radio choice is left only by choosing another one.
                ShowValue();
            }
        }

        private void ShowValue()
        {
            _updating = true;
            try
            {
                foreach (var entry in _edits)
                {
                    entry.Key.Checked = EqualityComparer<T>.Default.Equals(_value, entry.Value);
                }
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }
    }
}

/*
 * Combines a date editor docked left and a time editor filling the rest into one DateTime value.
 * Reading takes the day from the date editor and the time of day from the time editor. Writing
 * sets both while _updating is raised, so their change events do not each raise DateTimeChanged;
 * one event is raised afterwards. A single edit in either part raises DateTimeChanged once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A date editor and a time editor side by side; the date part can be hidden.
    /// </summary>
    public class CscDateTimeEdit : CscXtraUserControl
    {
        private readonly CscDateEdit _dateEdit;
        private readonly CscTimeEdit _timeEdit;
        private bool _isDateVisible = true;
        private bool _updating;

        public CscDateTimeEdit()
        {
            _timeEdit = new CscTimeEdit { Name = "TimeEdit", Dock = DockStyle.Fill };
            _dateEdit = new CscDateEdit { Name = "DateEdit", Dock = DockStyle.Left, Width = 120 };
            // The fill editor is added before the left-docked one, so the date editor is placed
            // first and the time editor takes the space left over. Hiding the date lets the time
            // editor span the whole width.
            Controls.Add(_timeEdit);
            Controls.Add(_dateEdit);
            // Starts one editor tall before auto-sizing takes over.
            Height = _dateEdit.Height;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _dateEdit.EditValueChanged += Part_EditValueChanged;
            _timeEdit.EditValueChanged += Part_EditValueChanged;
        }

        /// <summary>
        /// Raised when the date or the time changed.
        /// </summary>
        public event System.EventHandler DateTimeChanged;

        /// <summary>
        /// The day of the date editor at the time of day of the time editor; setting it sets both.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.DateTime DateTime
        {
            // Only the time editor's time of day counts; its own date part is dropped. The date
            // editor's day is read even while it is hidden.
            get { return _dateEdit.DateTime.Date + _timeEdit.Time.TimeOfDay; }
            set
            {
                _updating = true;
                try
                {
                    _dateEdit.DateTime = value.Date;
                    // The full value is passed, but the getter reads back only its time of day.
                    _timeEdit.Time = value;
                }
                finally
                {
                    // Clears the flag even if a setter throws, so later user edits still raise the
                    // event.
                    _updating = false;
                }

                DateTimeChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscDateEdit DateEdit
        {
            get { return _dateEdit; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CscTimeEdit TimeEdit
        {
            get { return _timeEdit; }
        }

        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return _isDateVisible; }
            set
            {
                _isDateVisible = value;
                _dateEdit.Visible = value;
            }
        }

        private void Part_EditValueChanged(object sender, System.EventArgs e)
        {
            // Skipped while the DateTime setter is writing both parts.
            if (!_updating)
            {
                DateTimeChanged?.Invoke(this, System.EventArgs.Empty);
            }
        }
    }
}

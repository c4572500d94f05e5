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

        public CscDateTimeEdit()
        {
            _timeEdit = new CscTimeEdit { Name = "TimeEdit", Dock = DockStyle.Fill };
            _dateEdit = new CscDateEdit { Name = "DateEdit", Dock = DockStyle.Left, Width = 120 };
            Controls.Add(_timeEdit);
            Controls.Add(_dateEdit);
            Height = _dateEdit.Height;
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
    }
}

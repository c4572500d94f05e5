// Stand-in for the Direct2D schedule library's WinForms control showing a schedule. It draws nothing; it keeps its
// schedule and settings.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Csc.D2D2.Schedule
{
    public class ScheduleSceneControl : Control
    {
        public Schedule Scene { get; } = new Schedule();

        public int ExtraDays
        {
            get => Scene.ExtraDays;
            set => Scene.ExtraDays = value;
        }

        public Color SelectionColor { get; set; }

        public event EventHandler DataUpdated;

        public event EventHandler<CancelEventArgs> SelectionStart;

        /// <summary>
        /// Tells listeners that the schedule's data changed.
        /// </summary>
        public void OnDataUpdated()
        {
            DataUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Asks listeners whether a selection may start; false when one cancels it.
        /// </summary>
        public bool OnSelectionStart()
        {
            var args = new CancelEventArgs();
            SelectionStart?.Invoke(this, args);
            return !args.Cancel;
        }
    }
}

// Stand-in for DevExpress XtraEditors TrackBarControl: an integer editor (Value) over a WinForms TrackBar, with the range and ticks of its Properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : BaseEdit, ISupportInitialize
    {
        private readonly TrackBar _trackBar;
        private bool _updating;

        public TrackBarControl()
        {
            // This stub hosts a WinForms TrackBar filling the control to draw the track and take
            // input, while the DevExpress TrackBarControl paints its track itself.
            _trackBar = new TrackBar { Dock = DockStyle.Fill, AutoSize = false };
            _trackBar.ValueChanged += OnTrackBarValueChanged;
            ForwardEvents(_trackBar);
            Controls.Add(_trackBar);
            Size = new Size(104, 45);
            ApplyTrackBarSettings();
            SetEditValueSilently(Properties.Minimum);
        }

        public event EventHandler ValueChanged;

        public event EventHandler Scroll
        {
            add => _trackBar.Scroll += value;
            remove => _trackBar.Scroll -= value;
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        public override string EditorTypeName => "TrackBarControl";

        public void BeginInit() => Properties.BeginInit();

        public void EndInit() => Properties.EndInit();

        public int Value
        {
            get
            {
                try
                {
                    return EditValue == null ? Properties.Minimum : Convert.ToInt32(EditValue);
                }
                catch (Exception)
                {
                    return Properties.Minimum;
                }
            }
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay()
        {
            _updating = true;
            try
            {
                _trackBar.Value = Math.Max(_trackBar.Minimum, Math.Min(_trackBar.Maximum, Value));
            }
            finally
            {
                _updating = false;
            }
        }

        protected override void OnPropertiesChanged()
        {
            ApplyTrackBarSettings();
            base.OnPropertiesChanged();
        }

        /// <summary>The track leaves room under it for the labels.</summary>
        public override Rectangle DisplayRectangle => Properties.ShowLabels && Properties.Labels.Count > 0 ? new Rectangle(0, 0, ClientSize.Width, Math.Max(0, ClientSize.Height - Font.Height)) : base.DisplayRectangle;

        /// <summary>Draws the labels under the track, each below its value's place (the thumb's half width in from either end).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var properties = Properties;
            if (!properties.ShowLabels || properties.Maximum <= properties.Minimum)
            {
                return;
            }
            const int inset = 13;
            foreach (var label in properties.Labels.Where(x => x.Visible))
            {
                var x = inset + (Width - 2 * inset) * (label.Value - properties.Minimum) / (properties.Maximum - properties.Minimum);
                TextRenderer.DrawText(e.Graphics, label.Label, Font, new Rectangle(x - 50, _trackBar.Bottom, 100, Height - _trackBar.Bottom), ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            _trackBar.Enabled = Enabled && !Properties.ReadOnly;
        }

        private void ApplyTrackBarSettings()
        {
            if (_trackBar == null)
            {
                return;
            }
            var properties = Properties;
            _updating = true;
            try
            {
                _trackBar.Minimum = Math.Min(properties.Minimum, properties.Maximum);
                _trackBar.Maximum = Math.Max(properties.Minimum, properties.Maximum);
                _trackBar.TickFrequency = Math.Max(1, properties.TickFrequency);
                _trackBar.SmallChange = Math.Max(1, properties.SmallChange);
                _trackBar.LargeChange = Math.Max(1, properties.LargeChange);
                _trackBar.TickStyle = properties.TickStyle;
                _trackBar.Orientation = properties.Orientation;
                _trackBar.Enabled = Enabled && !properties.ReadOnly;
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnTrackBarValueChanged(object sender, EventArgs e)
        {
            if (!_updating)
            {
                SetEditValue(_trackBar.Value, true);
            }
        }
    }
}

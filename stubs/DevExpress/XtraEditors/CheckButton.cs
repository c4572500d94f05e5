// Stand-in for DevExpress XtraEditors CheckButton: a toggle button; clicking flips Checked (buttons of one GroupIndex act as radio buttons).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckButton : SimpleButton
    {
        private bool _checked;

        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                if (_checked && GroupIndex >= 0 && Parent != null)
                {
                    foreach (var other in Parent.Controls.OfType<CheckButton>().Where(x => x != this && x.GroupIndex == GroupIndex))
                    {
                        other.Checked = false;
                    }
                }
                Invalidate();
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int GroupIndex { get; set; } = -1;

        public bool AllowAllUnchecked { get; set; }

        public void Toggle() => Checked = !Checked || (GroupIndex >= 0 && !AllowAllUnchecked);

        protected override void OnClick(EventArgs e)
        {
            Toggle();
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_checked)
            {
                // A checked button gets a sunken 3D border in this stub, whereas DevExpress draws
                // it in its skin's pressed state.
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }
    }
}

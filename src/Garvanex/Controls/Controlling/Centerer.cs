/*
 * A component that positions one control at the center of its parent's client area. Setting
 * Control subscribes to the control's size and parent changes. AttachParent moves a size-change
 * subscription onto whichever control is currently the parent, and every one of these events ends
 * in Center. Disposing sets Control to null, which drops all subscriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Controls.Controlling
{
    /// <summary>
    /// Keeps <see cref="Control"/> in the middle of its parent: when it is set, and whenever the
    /// parent or the control changes its size.
    /// </summary>
    public class Centerer : Component
    {
        private Control _control;
        private Control _parent;

        public Centerer()
        {
        }

        public Centerer(IContainer container)
        {
            // A null container leaves the component without an owner.
            container?.Add(this);
        }

        public Control Control
        {
            get { return _control; }
            set
            {
                // Assigning the same control again does nothing, so handlers are never attached
                // twice.
                if (ReferenceEquals(_control, value))
                {
                    return;
                }

                if (_control != null)
                {
                    _control.SizeChanged -= OnSizeChanged;
                    _control.ParentChanged -= OnParentChanged;
                }

                _control = value;
                if (_control != null)
                {
                    _control.SizeChanged += OnSizeChanged;
                    _control.ParentChanged += OnParentChanged;
                }

                // Also runs when the new value is null, which unsubscribes the old parent and
                // leaves _parent null.
                AttachParent();
                Center();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control = null;
            }

            base.Dispose(disposing);
        }

        private void OnParentChanged(object sender, EventArgs e)
        {
            AttachParent();
            Center();
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            Center();
        }

        private void AttachParent()
        {
            if (_parent != null)
            {
                _parent.SizeChanged -= OnSizeChanged;
            }

            _parent = _control?.Parent;
            if (_parent != null)
            {
                _parent.SizeChanged += OnSizeChanged;
            }
        }

        private void Center()
        {
            // Does nothing until a control is set and it has a parent.
            if (_control == null || _parent == null)
            {
                return;
            }

            var area = _parent.ClientRectangle;
            // Centers within the client area but never goes left of or above it. A 300-wide
            // control in a 200-wide area gives Math.Max(0, -50) = 0 and is pinned at area.Left,
            // while a 100-wide control in a 300-wide area lands at Left + 100.
            _control.Location = new Point(
                area.Left + Math.Max(0, (area.Width - _control.Width) / 2),
                area.Top + Math.Max(0, (area.Height - _control.Height) / 2));
        }
    }
}

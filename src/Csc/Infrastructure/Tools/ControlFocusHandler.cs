using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Csc.Infrastructure.Tools
{
    /// <summary>
    /// While enabled, asks before a mouse click elsewhere on the owner's form takes the focus away
    /// from the owner (for instance from an editor with unsaved input): ControlMessageFilter is
    /// raised, and a handler that sets Cancel swallows the click.
    /// </summary>
    public class ControlFocusHandler : IMessageFilter, IDisposable
    {
        private const int WmLButtonDown = 0x0201;
        private const int WmRButtonDown = 0x0204;
        private const int WmMButtonDown = 0x0207;

        private Control _owner;
        private bool _registered;

        public event EventHandler<ControlMessageEventArgs> ControlMessageFilter;

        public bool IsEnabled { get; set; }

        public Control Owner
        {
            get => _owner;
            set
            {
                if (_owner != null)
                {
                    _owner.Disposed -= Owner_Disposed;
                }

                _owner = value;
                if (_owner != null)
                {
                    _owner.Disposed += Owner_Disposed;
                    if (!_registered)
                    {
                        Application.AddMessageFilter(this);
                        _registered = true;
                    }
                }
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!IsEnabled || _owner == null || _owner.IsDisposed
                || (m.Msg != WmLButtonDown && m.Msg != WmRButtonDown && m.Msg != WmMButtonDown))
            {
                return false;
            }

            var target = Control.FromHandle(m.HWnd);
            if (target == null || target == _owner || _owner.Contains(target) || target.FindForm() != _owner.FindForm())
            {
                return false;
            }

            var args = new ControlMessageEventArgs(m, target);
            ControlMessageFilter?.Invoke(this, args);
            return args.Cancel;
        }

        public void Dispose()
        {
            if (_registered)
            {
                Application.RemoveMessageFilter(this);
                _registered = false;
            }

            Owner = null;
        }

        private void Owner_Disposed(object sender, EventArgs e)
        {
            Dispose();
        }
    }

    /// <summary>
    /// A click about to reach Target; Cancel swallows it, Handled tells later handlers it was dealt
    /// with.
    /// </summary>
    public class ControlMessageEventArgs : CancelEventArgs
    {
        public ControlMessageEventArgs(Message message, Control target)
        {
            Message = message;
            Target = target;
        }

        public Message Message { get; }

        public Control Target { get; }

        public bool Handled { get; set; }
    }
}

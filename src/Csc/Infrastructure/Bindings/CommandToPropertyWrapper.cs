using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Shows whether a command can run as a property (<see cref="Value"/>) that announces its
    /// changes, so that any control property (Enabled of a whole box) can be bound to it. Changes
    /// coming from another thread are announced on the owner control's thread.
    /// </summary>
    public sealed class CommandToPropertyWrapper : INotifyPropertyChanged, IDisposable
    {
        private readonly ICommand _command;
        private readonly Control _owner;
        private bool _isDisposed;

        public CommandToPropertyWrapper(ICommand command, Control owner = null)
        {
            _command = command ?? throw new ArgumentNullException(nameof(command));
            _owner = owner;
            _command.CanExecuteChanged += Command_CanExecuteChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the command can run now.
        /// </summary>
        public bool Value
        {
            get { return _command.CanExecute(); }
        }

        public void Dispose()
        {
            if (_isDisposed)
                return;
            _isDisposed = true;
            _command.CanExecuteChanged -= Command_CanExecuteChanged;
        }

        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            if (_owner != null && _owner.IsHandleCreated && _owner.InvokeRequired)
            {
                _owner.BeginInvoke(new Action(RaiseValueChanged));
                return;
            }

            RaiseValueChanged();
        }

        private void RaiseValueChanged()
        {
            if (!_isDisposed)
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }
    }
}

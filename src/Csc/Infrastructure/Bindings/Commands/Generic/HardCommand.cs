using System;

namespace Csc.Infrastructure.Bindings.Commands.Generic
{
    /// <summary>
    /// A command whose handlers take a typed parameter; a parameter of another type (or null for
    /// a value type) is passed as default(T).
    /// </summary>
    public class HardCommand<T> : ICommand, IRaiseCanExecuteChanged
    {
        private readonly Action<T> _executeHandler;
        private readonly Func<T, bool> _canExecuteHandler;

        public HardCommand(Action<T> executeHandler, Func<T, bool> canExecuteHandler = null)
        {
            _executeHandler = executeHandler ?? throw new ArgumentNullException(nameof(executeHandler));
            _canExecuteHandler = canExecuteHandler;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanRaiseCanExecuteChanged => true;

        public bool CanExecute(object parameter)
        {
            return _canExecuteHandler == null || _canExecuteHandler(Convert(parameter));
        }

        public bool CanExecute(T parameter)
        {
            return _canExecuteHandler == null || _canExecuteHandler(parameter);
        }

        public void Execute(object parameter)
        {
            Execute(Convert(parameter));
        }

        public void Execute(T parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }

            _executeHandler(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        private static T Convert(object parameter)
        {
            return parameter is T value ? value : default(T);
        }
    }
}

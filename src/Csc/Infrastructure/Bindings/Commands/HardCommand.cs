using System;

namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A command over a parameterless handler; CanExecute asks the predicate (no predicate means
    /// always enabled). CanExecuteChanged is raised by RaiseCanExecuteChanged, which the owning view
    /// model calls from NotifyCommands.
    /// </summary>
    public class HardCommand : ICommand, IRaiseCanExecuteChanged
    {
        private readonly Action<object> _executeHandler;
        private readonly Func<object, bool> _canExecuteHandler;

        public HardCommand(Action executeHandler, Func<bool> canExecuteHandler = null)
        {
            if (executeHandler == null)
            {
                throw new ArgumentNullException(nameof(executeHandler));
            }

            _executeHandler = x => executeHandler();
            _canExecuteHandler = canExecuteHandler == null ? (Func<object, bool>)null : x => canExecuteHandler();
        }

        /// <summary>
        /// A command whose handlers get the parameter of Execute and CanExecute.
        /// </summary>
        public HardCommand(Action<object> executeHandler, Func<object, bool> canExecuteHandler)
        {
            _executeHandler = executeHandler ?? throw new ArgumentNullException(nameof(executeHandler));
            _canExecuteHandler = canExecuteHandler;
        }

        /// <summary>
        /// A command that can never execute.
        /// </summary>
        public static ICommand Disabled { get; } = new HardCommand(() => { }, () => false);

        public event EventHandler CanExecuteChanged;

        public bool CanRaiseCanExecuteChanged => true;

        public bool CanExecute(object parameter = null)
        {
            return _canExecuteHandler == null || _canExecuteHandler(parameter);
        }

        /// <summary>
        /// Runs the handler only while the command can execute.
        /// </summary>
        public void Execute(object parameter = null)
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
    }
}

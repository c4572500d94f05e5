/*
 * Wraps typed execute and can-execute handlers in object-typed lambdas for the base HardCommand,
 * and offers typed CanExecute and Execute overloads that call the handlers directly, without
 * conversion.
 */
using System;

namespace Csc.Infrastructure.Bindings.Commands.Generic
{
    /// <summary>
    /// A command whose handlers take a typed parameter; a parameter of another type (or null for
    /// a value type) is passed as default(T).
    /// </summary>
    public class HardCommand<T> : Commands.HardCommand
    {
        private readonly Action<T> _executeHandler;
        private readonly Func<T, bool> _canExecuteHandler;

        /// <summary>
        /// Untyped runs while the base constructor's arguments are built, so a null execute handler
        /// throws before the base class sees it. A null can-execute handler is passed on to the
        /// base as null.
        /// </summary>
        public HardCommand(Action<T> executeHandler, Func<T, bool> canExecuteHandler = null)
            : base(Untyped(executeHandler), canExecuteHandler == null ? null : new Func<object, bool>(x => canExecuteHandler(Convert(x))))
        {
            _executeHandler = executeHandler;
            _canExecuteHandler = canExecuteHandler;
        }

        public bool CanExecute(T parameter)
        {
            return _canExecuteHandler == null || _canExecuteHandler(parameter);
        }

        public void Execute(T parameter)
        {
            // Returns silently, without error, when CanExecute is false. With no can-execute
            // handler the command always runs.
            if (!CanExecute(parameter))
            {
                return;
            }

            _executeHandler(parameter);
        }

        private static Action<object> Untyped(Action<T> executeHandler)
        {
            if (executeHandler == null)
            {
                throw new ArgumentNullException(nameof(executeHandler));
            }

            return x => executeHandler(Convert(x));
        }

        private static T Convert(object parameter)
        {
            // Example for HardCommand<int>: 5 passes as 5, while the string "5" or null becomes 0.
            return parameter is T value ? value : default(T);
        }
    }
}

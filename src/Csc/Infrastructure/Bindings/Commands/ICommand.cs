using System;

namespace Csc.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// An action a view model offers to its view: the view enables its control while CanExecute is
    /// true and runs Execute when the control is used.
    /// </summary>
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute(object parameter = null);

        void Execute(object parameter = null);
    }
}

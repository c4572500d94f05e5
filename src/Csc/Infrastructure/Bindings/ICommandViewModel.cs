using System;
using System.ComponentModel;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A view model that announces property changes and state changes (after which its commands'
    /// CanExecute may differ).
    /// </summary>
    public interface ICommandViewModel : INotifyPropertyChanged
    {
        event EventHandler StateChanged;

        void UpdateState();

        /// <summary>
        /// Called after a value changed; updates the state.
        /// </summary>
        void Update();

        void NotifyCommands();
    }
}

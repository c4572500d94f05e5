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

        void NotifyCommands();
    }
}

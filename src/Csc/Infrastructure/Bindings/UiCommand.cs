/*
 * Adds a Text and an Image, with change notification from PropertyChangedNotifier, to another
 * ICommand, and passes CanExecute and Execute through to it. Each time the wrapped command raises
 * CanExecuteChanged, the wrapper raises its own with itself as sender. RaiseCanExecuteChanged,
 * which CommandManager calls when it requeries, goes to the wrapped command's SetCanExecute.
 */
using System;
using System.Drawing;
using Csc.Infrastructure.Bindings.Commands;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A command with the text and image a menu item or button shows for it; it runs and enables
    /// like the command it wraps.
    /// </summary>
    public class UiCommand : PropertyChangedNotifier, ICommand, IRaiseCanExecuteChanged
    {
        private readonly ICommand _command;
        private string _text;
        private Image _image;

        public UiCommand(ICommand command)
        {
            _command = command ?? throw new ArgumentNullException(nameof(command));
            // The wrapped command's event holds this lambda, so the wrapper stays reachable as
            // long as the command is. The sender is replaced so that listeners see the wrapper.
            _command.CanExecuteChanged += (sender, e) => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CanExecuteChanged;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public Image Image
        {
            get => _image;
            set => SetProperty(ref _image, value);
        }

        public ICommand Command => _command;

        /// <summary>
        /// Always true here, so CommandManager's Requery never skips this command unless a subclass
        /// overrides the property.
        /// </summary>
        public virtual bool CanRaiseCanExecuteChanged => true;

        public virtual bool CanExecute(object parameter)
        {
            return _command.CanExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _command.Execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            _command.SetCanExecute();
        }
    }
}

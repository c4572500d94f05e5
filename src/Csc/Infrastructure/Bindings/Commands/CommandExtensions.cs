namespace Csc.Infrastructure.Bindings.Commands
{
    public static class CommandExtensions
    {
        /// <summary>
        /// Makes the controls bound to the command re-read its CanExecute.
        /// </summary>
        public static void SetCanExecute(this ICommand command)
        {
            if (command is IRaiseCanExecuteChanged raiser && raiser.CanRaiseCanExecuteChanged)
            {
                raiser.RaiseCanExecuteChanged();
            }
        }
    }
}

using System;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Command shown as a table action, with selection rules, type, grouping and sort order.
    /// </summary>
    public class UserAction : UiRestrictedCommand
    {
        /// <summary>
        /// Creates <see cref="UserAction"/>.
        /// </summary>
        /// <param name="execute">Action executed when this command is raised.</param>
        /// <param name="canExecute">Function determining whether this command can be executed.</param>
        public UserAction(Action execute, Func<bool> canExecute = null)
            : this(new HardCommand(execute, canExecute))
        {
        }

        /// <summary>
        /// Creates <see cref="UserAction"/>.
        /// </summary>
        public UserAction(ICommand command)
            : base(command)
        {
            // Defaults: needs a single selection and is of type Other, unless the initializer
            // overrides them.
            BindingOption = BindingOptions.RequiresSingleSelection;
            ActionType = UserActionType.Other;
        }
        
        /// <summary>
        /// Always true, so the enabled state of this action can be re-evaluated and raised again.
        /// </summary>
        public override bool CanRaiseCanExecuteChanged => true;
        public object Parameter { get; set; }
        public UserActionType ActionType { get; set; }
        public bool IsDefault { get; set; }
        public BindingOptions BindingOption { get; set; }
        public object Tag { get; set; }
        public string Group { get; set; }
        public int SortOrder { get; set; }
        public string Name {get;set;}
    }
}

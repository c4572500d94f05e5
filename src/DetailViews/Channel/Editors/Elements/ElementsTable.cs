using System;
using System.Collections.Generic;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Bindings.Commands.Generic;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements
{
    /// <summary>
    /// The table for the view model
    /// </summary>
    internal class ElementsTable : BaseGridViewModel<Element>, IDeleteItems
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElementsTable" /> class
        /// </summary>
        public ElementsTable()
            : base(null)
        {
            // Delete is enabled only for a non-null element whose IsDeleteAllowed is true.
            DeleteCommand = new HardCommand<Element>(ExecuteDeleteCommand, CanExecuteDeleteCommand);
        }

        /// <summary>
        /// Gets the command that deletes an element from the table
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ICommand DeleteCommand { get; }

        /// <summary>
        /// The event that occurs when data from table deleted
        /// </summary>
        public event EventHandler<DeleteEventArgs> Deleted;

        /// <summary>
        /// Gets value that determines whether specified item is visible
        /// </summary>
        protected override bool GetIsItemVisible(Element item)
        {
            // Hidden elements are dropped before the base filter runs, and a rule is hidden
            // whenever its zone is.
            if (!item.IsVisible)
            {
                return false;
            }

            return base.GetIsItemVisible(item);
        }

        /// <summary>
        /// Raises the <see cref="Deleted" /> event
        /// </summary>
        protected virtual void OnDeleted(DeleteEventArgs e)
        {
            Deleted?.Invoke(this, e);
        }

        /// <summary>
        /// Determines whether [can execute delete command] [the specified element]
        /// </summary>
        private bool CanExecuteDeleteCommand(Element element)
        {
            return element?.IsDeleteAllowed == true;
        }

        /// <summary>
        /// Executes the delete command
        /// </summary>
        private void ExecuteDeleteCommand(Element element)
        {
            // The table does not remove the element itself; Deleted handlers must do that before
            // Update refreshes the rows.
            OnDeleted(new DeleteEventArgs(new List<Element> { element }));

            Update();
        }
    }
}

/*
 * Contract for a two-sided resource picker over the bindable Resources list, with Add and Remove
 * commands and index-based availability and selection queries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CentralServer;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    public interface IResourceSelectorViewModel
    {
        BindingList<IResource> Resources { get; }
        ICommand AddCommand { get; }
        ICommand RemoveCommand { get; }

        bool GetIsAvailable(int index);
        bool GetIsSelected(int index);

        /// <summary>
        /// Left and right selections both take lists of indexes into Resources.
        /// </summary>
        void SelectLeft(IList<int> indexes);
        void SelectRight(IList<int> indexes);
    }
}

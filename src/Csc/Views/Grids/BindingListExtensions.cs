using System.ComponentModel;

namespace Csc.Views.Grids
{
    public static class BindingListExtensions
    {
        /// <summary>
        /// Tells the grids bound to the list to read all its rows again (as BindingSource does);
        /// a binding list has no schema of its own, so <paramref name="metadataChanged"/> adds
        /// nothing.
        /// </summary>
        public static void ResetBindings<T>(this BindingList<T> list, bool metadataChanged)
        {
            list.ResetBindings();
        }
    }
}

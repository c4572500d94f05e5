namespace Garvanex.Controls.Grids.CustomTreeList
{
    /// <summary>
    /// A console tree (see <see cref="CscTreeList2"/>).
    /// </summary>
    public interface ICscTreeList2
    {
        bool IsDataReset { get; }

        /// <summary>Gives the tree the console's usual look.</summary>
        void DefaultUi();
    }
}

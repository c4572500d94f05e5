using System;

namespace Csc.Views.Grids
{
    /// <summary>
    /// A grid model whose rows are replaced as a whole; <see cref="Refreshed"/> tells when.
    /// </summary>
    public interface IGridViewModel : IBaseGridViewModel
    {
        event EventHandler Refreshed;
    }
}

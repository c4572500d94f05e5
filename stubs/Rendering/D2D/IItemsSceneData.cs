// Stand-in for the Direct2D scene library's scene data that holds a list of editable objects.
using System.Collections.Generic;

namespace Csc.D2D
{
    public interface IItemsSceneData<TItem> : ISceneData
    {
        IList<TItem> Items { get; }
    }
}

using System.Collections.ObjectModel;

namespace Csc.Data.Local
{
    /// <summary>
    /// Rows of type <typeparamref name="TRow"/> that report their changes.
    /// </summary>
    public class RowCollection<TRow> : ObservableCollection<TRow>, IRowCollection where TRow : ICsObjectRow
    {
        void IRowCollection.Add(ICsObjectRow row)
        {
            Add((TRow)row);
        }
    }
}

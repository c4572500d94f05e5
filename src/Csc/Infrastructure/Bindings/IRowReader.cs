namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// Reads the texts a grid or tree shows, for searching its rows by the shown words. Rows are
    /// given by their index in the data source.
    /// </summary>
    public interface IRowReader
    {
        /// <summary>
        /// The field names of the columns a search looks in.
        /// </summary>
        string[] SearchableColumnsInfo { get; }

        /// <summary>
        /// The text the row shows in the column of the field.
        /// </summary>
        string GetDisplayText(int rowIndex, string fieldName);
    }
}

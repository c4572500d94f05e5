namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// A row of a tree list bound to a flat list: the rows are linked by Id and ParentId.
    /// </summary>
    public interface ITreeListItem
    {
        object Id { get; }

        object ParentId { get; set; }

        string Text { get; set; }
    }
}

namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The order of the entries a journal query returns; the names of a pair mean the same.
    /// </summary>
    public enum AuditRecordsOrder
    {
        DateDescending = 0,
        Descending = DateDescending,
        DateDesc = DateDescending,
        DateTimeDesc = DateDescending,
        DateAscending = 1,
        Ascending = DateAscending,
        DateAsc = DateAscending,
        DateTimeAsc = DateAscending
    }
}

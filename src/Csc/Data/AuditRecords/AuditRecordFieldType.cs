namespace Csc.Data.AuditRecords
{
    /// <summary>
    /// The details a journal entry may carry beside its fixed columns.
    /// </summary>
    public enum AuditRecordFieldType
    {
        ObjectType,
        ObjectId,
        ObjectTitle,
        ProblemText
    }
}

namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// How serious a broken rule is. Only Error and Critical make Validate fail; the others are
    /// reported but let the data be saved.
    /// </summary>
    public enum ValidationSeverity
    {
        Normal,
        Info,
        Warning,
        Error,
        Critical
    }
}

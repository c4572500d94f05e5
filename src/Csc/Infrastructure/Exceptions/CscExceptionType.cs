namespace Csc.Infrastructure.Exceptions
{
    /// <summary>
    /// The kind of a CscException.
    /// </summary>
    public enum CscExceptionType
    {
        Unknown,
        UiUnavailableImpossibleToShowDialog
    }
}

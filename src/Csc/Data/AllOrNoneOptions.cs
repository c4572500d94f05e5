namespace Csc.Data
{
    /// <summary>
    /// Whether a cached read must deliver everything or nothing; None takes what it gets.
    /// </summary>
    public enum AllOrNoneOptions
    {
        None
    }
}

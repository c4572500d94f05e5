namespace Csc.Data
{
    /// <summary>
    /// How a value that is taken is varied until it is unique: the variant for each attempt from 2 on.
    /// </summary>
    public abstract class UniqueStringStrategy
    {
        public abstract string GetVariant(string value, int attempt);
    }
}

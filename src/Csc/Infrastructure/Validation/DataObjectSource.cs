namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// Where validated data sits: an object and its property holding it (for a nested view model,
    /// its owner and the owner's property).
    /// </summary>
    public class DataObjectSource
    {
        public DataObjectSource(object source, string propertyName)
        {
            Source = source;
            PropertyName = propertyName;
        }

        public object Source { get; }

        public string PropertyName { get; }
    }
}

namespace Csc.Infrastructure.Validation
{
    /// <summary>
    /// Checks an item against a set of rules (all of them, or those of one property).
    /// </summary>
    public interface IValidator
    {
        ValidationResult Validate(object item, string propertyName = null);
    }
}

namespace Csc.Views.Grids
{
    /// <summary>
    /// Marks a grid row that a validating grid view model checks (see
    /// <see cref="Csc.Infrastructure.Bindings.IValidatableGridViewModel"/>).
    /// </summary>
    public interface IValidatableGridItem
    {
    }
}

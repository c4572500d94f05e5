namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A grid's view model whose rows are validated: Validate checks them all, IsValid tells the
    /// result, ActivateError moves the grid to the first broken row, Refresh redraws the rows.
    /// </summary>
    public interface IValidatableGridViewModel
    {
        bool IsValid { get; }

        bool Validate();

        void Refresh();

        void ActivateError();
    }
}

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Colour cell editor without transparency.
    /// </summary>
    public class CscRepositoryItemSolidColorEdit : CscRepositoryItemColorEdit
    {
    }
}

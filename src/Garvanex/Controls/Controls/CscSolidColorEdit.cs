namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// The colour editor for colours without transparency; designer code styles it as a <see cref="CscColorEdit"/>.
    /// </summary>
    public class CscSolidColorEdit : CscColorEdit
    {
    }
}

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// A row whose display values are computed from its data; Calculate computes them again.
    /// </summary>
    public interface ICalculatable
    {
        void Calculate();
    }
}

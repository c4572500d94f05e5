using System.Collections;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    /// <summary>
    /// A source of rows seen as an untyped list.
    /// </summary>
    public interface IItemList
    {
        IList Items { get; }
    }
}

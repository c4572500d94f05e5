using System;

namespace Garvanex.Controls.CustomRepositoryItem
{
    /// <summary>
    /// An editor control with a value, as property grid cells use it.
    /// </summary>
    public interface IEditValue
    {
        object EditValue { get; set; }

        event EventHandler EditValueChanged;
    }
}

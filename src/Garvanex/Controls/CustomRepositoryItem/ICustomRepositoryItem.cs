namespace Garvanex.Controls.CustomRepositoryItem
{
    /// <summary>
    /// A property grid cell editor whose editability the grid sets, and which may pass each change
    /// on at once (<see cref="IsInstantUpdate"/>).
    /// </summary>
    public interface ICustomRepositoryItem
    {
        bool IsInstantUpdate { get; set; }

        void SetEditable(bool value);
    }
}

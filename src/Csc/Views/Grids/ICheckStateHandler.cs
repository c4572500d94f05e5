using System.Windows.Forms;

namespace Csc.Views.Grids
{
    /// <summary>
    /// A tree view model that keeps the check states of its nodes, by node id.
    /// </summary>
    public interface ICheckStateHandler
    {
        void SetCheckState(int id, CheckState checkState);

        CheckState GetCheckState(int id);
    }
}

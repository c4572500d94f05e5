// Stand-in for DevExpress XtraTreeList CheckNodeEventArgs: a node's check state about to change; a handler may refuse (CanCheck) or change State.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
        }

        public CheckState PrevState { get; }

        public CheckState State { get; set; }

        public bool CanCheck { get; set; } = true;
    }
}

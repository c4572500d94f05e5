/*
 * Tree node holding its row item, read from the tree when the node is created, and reporting
 * children from the OPC flag before any are loaded.
 */
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.DetailViews.Shared.Opc
{
  public sealed class OpcTreeListNode : TreeListNode
  {
    public OpcTreeListNode(int id, TreeListNodes owner) : base(id, owner)
    {
      OpcTableItem = (OpcTableItem)owner.TreeList.GetDataRecordByNode(this);
    }

    public bool DataRequested { get; set; }

    public override bool HasChildren => OpcTableItem.OpcItemNode.Flags.HasFlag(CentralServer.OpcItemNodeFlags.HasChildren);

    public OpcTableItem OpcTableItem { get; private set; }
  }
}

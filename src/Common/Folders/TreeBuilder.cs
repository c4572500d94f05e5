/*
 * Links flat id/parent pairs into an in-memory tree and lists every node below a given node.
 * BuildTree adds each node to its parent's Children and returns the nodes whose parent is null; a
 * node whose parent id is absent from the list ends up neither a root nor a child.
 * GetAllDescendants then walks those Children links depth-first, so BuildTree has to run on the
 * same node objects first.
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.Common.Folders;

public class TreeNode
{
    public TreeNode(int id, int? parentId)
    {
        Id = id;
        ParentId = parentId;
    }

    public List<TreeNode> Children { get; set; } = [];

    public int Id { get; set; }

    public int? ParentId { get; set; }

}

public class TreeBuilder
{
    public List<TreeNode> BuildTree(List<TreeNode> nodes)
    {
        // Duplicate ids make ToDictionary throw. Running BuildTree twice on the same nodes appends
        // every child twice.
        Dictionary<int, TreeNode> nodeDictionary = nodes.ToDictionary(n => n.Id);
        List<TreeNode> rootNodes = [];
        foreach (TreeNode node in nodes)
        {
            if (node.ParentId == null)
            {
                rootNodes.Add(node);
            }
            else if (nodeDictionary.TryGetValue(node.ParentId.Value, out TreeNode parent))
            {
                parent.Children.Add(node);
            }
        }

        return rootNodes;
    }

    public List<TreeNode> GetAllDescendants(TreeNode node)
    {
        List<TreeNode> descendants = [];
        GetDescendantsRecursive(node, descendants);
        return descendants;
    }

    private void GetDescendantsRecursive(TreeNode node, List<TreeNode> descendants)
    {
        // Pre-order, excluding the start node: for 1 with children 2 (child 3) and 4, the result
        // is [2, 3, 4].
        foreach (TreeNode child in node.Children)
        {
            descendants.Add(child);
            GetDescendantsRecursive(child, descendants);
        }
    }

}

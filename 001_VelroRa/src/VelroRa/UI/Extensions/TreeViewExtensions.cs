using System;
using System.Windows.Forms;

namespace VelroRa.UI.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// move this node up
        /// </summary>
        public static void MoveUp(this TreeNode node)
        {
            TreeNode parentNode = node.Parent;
            TreeView nodeTreeView = node.TreeView;

            if (parentNode != null)
            {
                int currentIndex = parentNode.Nodes.IndexOf(node);

                if (currentIndex > 0)
                {
                    parentNode.Nodes.RemoveAt(currentIndex);
                    parentNode.Nodes.Insert(currentIndex - 1, node); // move one position backward in the list which will move the element visually up in the view.
                }
            }
        }

        /// <summary>
        /// move this node to the new parent. Does not update the Index of the children.
        /// </summary>
        public static void MoveTo(this TreeNode node, TreeNode newParentNode)
        {
            TreeNode parentNode = node.Parent;

            if (parentNode != null)
            {
                int currentIndex = parentNode.Nodes.IndexOf(node);

                if (currentIndex >= 0)
                {
                    parentNode.Nodes.RemoveAt(currentIndex);
                    newParentNode.Nodes.Add(node); // append as the last child of the new parent.
                }
            }
        }
    }
}

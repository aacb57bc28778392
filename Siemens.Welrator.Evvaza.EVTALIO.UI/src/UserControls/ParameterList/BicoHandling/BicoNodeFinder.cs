using Siemens.Automation.UI.Controls;
using System;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling
{
    /// <summary>
    /// Finder for nodes in the BICO lookup tree, filtered by parameter number (rxxxx) or name.
    /// </summary>
    internal class BicoNodeFinder
    {
        /// <summary>
        /// The lookup tree used for searching.
        /// </summary>
        private readonly TreeView m_LookupTree;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="lookupTree">Lookup tree used for searching.</param>
        public BicoNodeFinder(TreeView lookupTree)
        {
            m_LookupTree = lookupTree;
        }

        /// <summary>
        /// Returns the BICO lookup tree node which matches the serached text.
        /// </summary>
        /// <param name="searchText">The searched text.</param>
        /// <param name="startIndex">Start index for searching.</param>
        /// <param name="childNodeStartIndex">Start index for searching the child nodes.</param>
        /// <returns>The matched <see cref="TreeNode"/>.</returns>
        public TreeNode FindNode(string searchText, int startIndex, int childNodeStartIndex)
        {
            if (searchText.Length == 0)
            {
                return null;
            }

            for (int i = startIndex; i < m_LookupTree.Nodes.Count; i++)
            {
                TreeNode treeNode = m_LookupTree.Nodes[i];
                // Only the node text is lower-cased, so searchText must already be lower case or
                // upper-case letters in it never match.
                if (treeNode.Text.ToLower(CultureInfo.InvariantCulture).Contains(searchText))
                {
                    return treeNode;
                }
                // The child start index is used only for the root at startIndex; later roots are
                // searched from their first child.
                for (int j = i == startIndex ? childNodeStartIndex : 0; j < treeNode.Nodes.Count; j++)
                {
                    TreeNode childNode = treeNode.Nodes[j];
                    if (childNode.Text.ToLower(CultureInfo.InvariantCulture).Contains(searchText))
                    {
                        return childNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the node with searched parameter number.
        /// </summary>
        /// <param name="typedNumber">Parameter number.</param>
        /// <returns>The matched <see cref="TreeNode"/>.</returns>
        public TreeNode FindNode(int typedNumber)
        {
            for (int i = 0; i < m_LookupTree.Nodes.Count; i++)
            {
                TreeNode treeNode = m_LookupTree.Nodes[i];
                if (GetParamNumberFromNodeText(treeNode.Text) == typedNumber)
                {
                    return treeNode;
                }

                for (int j = 0; j < treeNode.Nodes.Count; j++)
                {
                    TreeNode childNode = treeNode.Nodes[j];
                    if (GetParamNumberFromNodeText(childNode.Text) == typedNumber)
                    {
                        return childNode;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the node with most closed parameter number to searched parameter number.
        /// </summary>
        /// <param name="typedNumber">Paraneter number.</param>
        /// <returns>The matched <see cref="TreeNode"/>.</returns>
        public TreeNode FindNearestNode(int typedNumber)
        {
            for (int i = 0; i < m_LookupTree.Nodes.Count; i++)
            {
                TreeNode rootNode = m_LookupTree.Nodes[i];
                int childElementsCount = rootNode.Nodes.Count;
                for (int j = 0; j < childElementsCount; j++)
                {
                    TreeNode childElement = rootNode.Nodes[j];
                    // Child lists are expected in ascending parameter order. The first child
                    // numbered above the typed value stops the search, and the child before it is
                    // returned. For children 10, 20, 30 and a typed 25, the result is 20.
                    if (GetParamNumberFromNodeText(childElement.Text) > typedNumber || j == childElementsCount - 1)
                    {
                        // The first child, and the last child when nothing larger was found, are
                        // returned as they are. Because of that, a typed value below every child
                        // gives the first child.
                        return j == 0 || GetParamNumberFromNodeText(childElement.Text) <= typedNumber
                            ? childElement
                            : rootNode.Nodes[j - 1];
                    }
                }
            }

            // The first root that has any children always returns, so later roots are only reached
            // past roots with no children.
            return null;
        }

        /// <summary>
        /// Returns the paramter number.
        /// </summary>
        /// <param name="treeNodeText">Tree node text.</param>
        /// <returns></returns>
        private int GetParamNumberFromNodeText(string treeNodeText)
        {
            // Takes the first word and drops any ".index" or "[index]" suffix and a leading p or
            // r, so "r2050[3] Name" gives 2050. Text that does not parse gives -1. Text that
            // starts with a space makes the indexing below throw.
            string paramString = treeNodeText.Split(' ')[0];
            if (paramString.Contains("."))
            {
                paramString = paramString.Split('.')[0];
            }
            else if (paramString.Contains("["))
            {
                paramString = paramString.Split('[')[0];
            }

            if (paramString[0] == 'p' || paramString[0] == 'r')
            {
                paramString = paramString.Substring(1);
            }

            if (!int.TryParse(paramString, out int paramNumber))
            {
                paramNumber = -1;
            }

            return paramNumber;
        }
    }
}

using MetroFramework;
using MetroFramework.Components;
using MetroFramework.Drawing;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlveFen;

namespace SysaVik
{
    /// <summary>
    /// A simple wrapper class, which extend the functions of a <see cref="TreeView"/>. <br></br>
    /// </summary>
    public class CTreeView : TreeView, IBasicControl
    {
        /// <summary>
        /// Tree control that keys its nodes by CTagData.iIdx. It tracks the nodes of a drag, and
        /// keeps '*' (unsaved) and " !" (invalid) text markers in step with the tag states.
        /// </summary>
        private EGuiControlTypes m_eControlType;
        public event EventHandler TreeViewDragDropConsumer;

        /// <summary>
        /// Both are set during a drag and read by TreeViewDragDropConsumer handlers through
        /// TreeNodeToBeDeleted and TreeDropNode. The dragged node is cleared when the drag ends;
        /// the drop node keeps its last value.
        /// </summary>
        private TreeNode m_oNodeToBeDeleted = null;
        private TreeNode m_oDropNode = null;

        /// <summary>
        /// A basic constructor.<br></br>
        /// </summary>
        public CTreeView(EGuiControlTypes eControlType = EGuiControlTypes.TreeView)
        {
            // Defaults are applied before the control type is stored. SetDefaultSettings does not
            // read the type.
            SetDefaultSettings();
            m_eControlType = eControlType;
            // Reguster Events
            AllowDrop = true;
            DragEnter += new DragEventHandler(OnTreeViewDragEnter);
            ItemDrag += new ItemDragEventHandler(OnTreeViewItemDrag);
            DragDrop += new DragEventHandler(OnTreeViewDragDrop);

        }

        /// <summary>
        /// This function sets default (initial) settings for the <see cref="CTreeView"/> and its components.<br></br>
        /// </summary>
        public void SetDefaultSettings()
        {
            Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            Cursor = System.Windows.Forms.Cursors.Arrow;
            // A 12-pixel font in GraphicsUnit.Pixel keeps the text height independent of the
            // screen DPI setting.
            Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            Indent = 10;
            LineColor = System.Drawing.Color.White;
            Location = new System.Drawing.Point(0, 0);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "TreeView";
            ShowNodeToolTips = true;
            ShowRootLines = false;
            Size = new System.Drawing.Size(358, 660);
            // The colours come from the current theme, so LoadStyle is called again whenever the
            // theme changes.
            LoadStyle();
        }

        /// <summary>
        /// This Accessor returns the current <see cref="IBasicControl"/> type.
        /// </summary>
        public EGuiControlTypes GuiControlType => m_eControlType;

        /// <summary>
        /// This Accessor returns the <see cref="TreeNode"/> which should be deleted i.e. outsourced by the <see cref="OnTreeViewDragDrop(object, DragEventArgs)"/> function.
        /// </summary>
        public TreeNode TreeNodeToBeDeleted => m_oNodeToBeDeleted;

        /// <summary>
        /// This Accessor returns the <see cref="TreeNode"/> which should be dragged to i.e. outsourced by the <see cref="OnTreeViewDragDrop(object, DragEventArgs)"/> function.
        /// </summary>
        public TreeNode TreeDropNode => m_oDropNode;

        /// <summary>
        /// A simple function to set the size of the <see cref="CTreeView"/> via its width and height attributes.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        public void SetSize(int iWidth, int iHeight)
        {
            Size = new System.Drawing.Size(iWidth, iHeight);
        }

        /// <summary>
        /// This Method is to (re)load the specifed style of the application. This is usefull to dynamically change the styles of an GUI control.<br></br>
        /// It is 'implemented' by the Interface <see cref="IBasicControl"/>.<br></br>
        /// Be aware of, this Method must be adapted by each control individually.
        /// </summary> 
        public void LoadStyle()
        {
            // BackColor and ForeColor depend on CGuiFramework.GetStyleSheet being available when
            // the control is constructed.
            BackColor = MetroPaint.BackColor.Form(CGuiFramework.GetStyleSheet.Theme);
            ForeColor = MetroPaint.ForeColor.Label.Normal(CGuiFramework.GetStyleSheet.Theme);
        }

        /// <summary>
        /// This function holds the currect <see cref="TreeNode"/>, which should be dragged and also the filename of the currection selected <see cref="TreeNode"/>.<br></br>
        /// </summary>
        /// <param name="oSender">null</param>
        /// <param name="oEventArgs">ItemDragEventArgs</param>
        private void OnTreeViewItemDrag(object oSender, ItemDragEventArgs oEventArgs)
        {
            // this is not called in the function 'ItemDrag', because this has no access to the ItemDragEventArgs.
            m_oNodeToBeDeleted = (TreeNode)oEventArgs.Item;
            // The drag payload is the node's ToString() text. That is what makes DataFormats.Text
            // present for OnTreeViewDragEnter.
            string sFileName = oEventArgs.Item.ToString();

            // DoDragDrop blocks until the drop or cancel ends, so OnTreeViewDragDrop runs while
            // this call is still in progress.
            DoDragDrop(sFileName, DragDropEffects.Copy | DragDropEffects.Move);
            m_oNodeToBeDeleted = null;
        }

        /// <summary>
        /// This function holds the events for the registered 'DragDropEventArgs' event.<br></br>
        /// It sets the correct 'DragDropEffect', which can be used for the next functions of the dragging operation.
        /// </summary>
        /// <param name="oSender">null</param>
        /// <param name="oEventArgs">DragEventArgs</param>
        private void OnTreeViewDragEnter(object oSender, DragEventArgs oEventArgs)
        {
            // A text drag of a node of this tree gets Move. Everything else, text dragged in from
            // outside included, is refused.
            if (m_oNodeToBeDeleted != null && oEventArgs.Data.GetDataPresent(DataFormats.Text))
                oEventArgs.Effect = DragDropEffects.Move;
            else
                oEventArgs.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// This function holds the event, after the drop actions has finished i.e. mouse button was released.<br></br>
        /// It calculates the current mouse position and takes this index of the <see cref="TreeView"/> as drop position.<br></br>
        /// It holds the public available event <see cref="TreeViewDragDropConsumer"/>, which can be used in any other GUI instance of this library.
        /// </summary>
        /// <param name="oSender">null</param>
        /// <param name="oEventArgs">DragEventArgs</param>
        private void OnTreeViewDragDrop(object oSender, DragEventArgs oEventArgs)
        {
            // Mouse Position
            System.Drawing.Point oDropPoint = new System.Drawing.Point(0, 0);
            // The event coordinates are in screen space. GetNodeAt needs client coordinates, so
            // PointToClient must come before it.
            oDropPoint.X = oEventArgs.X;
            oDropPoint.Y = oEventArgs.Y;
            // Umrechnung
            oDropPoint = PointToClient(oDropPoint);

            // Holen des Nodes am Mausdropppunkt
            m_oDropNode = GetNodeAt(oDropPoint);

            // Check if dropping the node on itself, because otherwise, it would drop the node to the beginning.
            if (m_oDropNode != null && m_oDropNode != m_oNodeToBeDeleted && m_oNodeToBeDeleted != Nodes[0] && !m_oNodeToBeDeleted.Nodes.Contains(m_oDropNode))
            {
                // The consumer is raised only when a node is under the cursor, it is not the
                // dragged node itself, the dragged node is not the first root node, and the target
                // is not a direct child of the dragged node. Only direct children are checked, so
                // deeper descendants still pass. This line requires at least one root node; only
                // a drag that started in this tree is accepted, so m_oNodeToBeDeleted is set.
                TreeViewDragDropConsumer?.Invoke(this, oEventArgs);
            }
        }

        /// <summary>
        /// This function adds a given entire collection of <see cref="TreeNode"/> entries i.e. <see cref="List{T}"/>, to the previous (last) <see cref="TreeNode"/>.<br></br>
        /// The first (parent) <see cref="TreeNode"/> entry has its own 'Tag - <see cref="EActionsGuiElements"/>' to distinguish between the parent <see cref="TreeNode"/>.<br></br>
        /// The following (childs) <see cref="TreeNode"/> entries are tagged with the same 'Tag - <see cref="EActionsGuiElements"/>' as the parent has.
        /// </summary>
        /// <param name="oPreviousNode"></param>
        /// <param name="oListNameKeys"></param>
        /// <param name="eActionsGuiElement"></param>
        /// <param name="sParentNodeText"></param>
        public void AddTreeNodeCollection(TreeNode oPreviousNode, List<string> oListNameKeys, EActionsGuiElements eActionsGuiElement, string sParentNodeText)
        {
            // The group node and all of its children carry the bare EActionsGuiElements value as
            // Tag, not a CTagData. Index-based searches therefore skip them.
            TreeNode treeNode = new TreeNode();
            treeNode.Text = sParentNodeText;
            treeNode.Tag = eActionsGuiElement;
            oPreviousNode.Nodes.Add(treeNode);

            // An empty list still adds the group node, with no children.
            for (int i = 0; i < oListNameKeys.Count(); i++)
            {
                TreeNode treeNodeChild = new TreeNode();
                treeNodeChild.Text = oListNameKeys[i];
                treeNodeChild.Tag = eActionsGuiElement;
                treeNode.Nodes.Add(treeNodeChild);
            }
        }

        /// <summary>
        /// This function adds a new <see cref="TreeNode"/> entry with appropriate tags of <see cref="EActionsGuiElements"/> and <see cref="Int32"/> index.
        /// </summary>
        /// <param name="sTreeNodeText"></param>
        /// <param name="eActionsGuiElement"></param>
        /// <param name="iIndexCounterTreeNode"></param>
        public void AddNewTreeNode(string sTreeNodeText, EActionsGuiElements eActionsGuiElement, int iIndexCounterTreeNode, string sSpecifiedKey)
        {
            TreeNode oTreeNodeData = new TreeNode();
            oTreeNodeData.Text = sTreeNodeText;
            // A new node starts unsaved (SavedState false) and gets the caller's index. That index
            // must be unique for the index lookups to find the right node.
            CTagData oTagData = new CTagData();
            oTagData.iIdx = iIndexCounterTreeNode;
            oTagData.ActionsGuiElement = eActionsGuiElement;
            oTagData.SpecifiedKey = sSpecifiedKey;
            oTagData.SavedState = false;
            oTreeNodeData.Tag = oTagData;

            // This requires a selected node that has a parent. The parent is marked unsaved
            // because it gains a child.
            if (SelectedNode.Parent.Tag is CTagData oParentTreeNodeTagData)
            {
                oParentTreeNodeTagData.SavedState = false;
                SelectedNode.Parent.Tag = oParentTreeNodeTagData;
            }

            // The new node is added under the selected node, and then becomes the selection
            // itself.
            SelectedNode.Nodes.Add(oTreeNodeData);
            SelectedNode = oTreeNodeData;
        }

        /// <summary>
        /// This function deletes a selected <see cref="TreeNode"/> entry of the <see cref="TreeView"/>.
        /// </summary>
        public void DeleteTreeNode()
        {
            // Nodes whose parent has no Tag, that is the top-level entries below a root, are never
            // removed. SelectedNode and its Parent must not be null.
            if (SelectedNode.Parent.Tag != null)
            {
                SelectedNode.Remove();
            }
        }

        /// <summary>
        /// This function retrieves the <see cref="Int32"/> index of a selected <see cref="TreeNode"/>.
        /// </summary>
        public Int32 GetSelectedIndex()
        {
            // -1 means no selection, or a Tag that is not CTagData.
            Int32 iSelectedIndex = -1;

            if (SelectedNode != null && SelectedNode.Tag != null)
            {
                if (SelectedNode.Tag is CTagData oTagData)
                    iSelectedIndex = oTagData.iIdx;
            }

            return iSelectedIndex;
        }

        /// <summary>
        /// This function retrieves the <see cref="Int32"/> index of the parent <see cref="TreeNode"/> of a selected <see cref="TreeNode"/>.
        /// </summary>
        public Int32 GetIndexParentTreeNode()
        {
            // -1 means no selection, no parent, or a parent Tag that is not CTagData.
            Int32 iParentTreeNodeIndex = -1;
            if (SelectedNode != null && SelectedNode.Parent != null)
            {
                if (SelectedNode.Parent.Tag is CTagData oTagData)
                    iParentTreeNodeIndex = oTagData.iIdx;
            }
            return iParentTreeNodeIndex;
        }

        /// <summary>
        /// This function selects the previous <see cref="TreeNode"/> entry, which was selected before updating the TreeView. <br></br>
        /// If this Method was not called before, anything is done.
        /// </summary>
        /// <param name="oPreviousSelectedNode"></param>
        public void SelectPreviousNode(TreeNode oPreviousSelectedNode)
        {
            // at first, select the root node
            TreeNodeCollection oCurrentTreeNodes = Nodes;
            // A null argument leaves the selection unchanged.
            if (oPreviousSelectedNode != null)
            {
                // try to find the (new) equal node to the passed @param oPreviousSelectedNode
                foreach (TreeNode oTreeNode in oCurrentTreeNodes)
                {
                    GetAndSelectNode(oTreeNode, oPreviousSelectedNode);
                }
            }
        }

        /// <summary>
        /// This function recursivly checks, if the <see cref="TreeNode"/> entries have the same node hierachy i.e. <see cref="Int32"/> index and 
        /// <see cref="EActionsGuiElements"/> as the passed oPreviousSelectedNode.<br></br>
        /// Furthermore it tries to find the current selected <see cref="TreeNode"/> (oCurrentTreeNode) by verifying the used Tags <see cref="CTagData"/>.
        /// </summary>
        /// <param name="oCurrentTreeNode"></param>
        /// <param name="oPreviousSelectedNode"></param>
        /// <returns></returns>
        public Boolean GetAndSelectNode(TreeNode oCurrentTreeNode, TreeNode oPreviousSelectedNode)
        {
            Boolean bIsSelected = false;
            Boolean bHasEqualCount = false;
            // The children are searched first. If the child count equals that of the previous
            // node, this node itself is checked as well.
            if (oCurrentTreeNode.Nodes.Count > 0)
            {
                if (oCurrentTreeNode.Nodes.Count == oPreviousSelectedNode.Nodes.Count)
                {
                    bHasEqualCount = true;
                }
                foreach (TreeNode oChildTreeNode in oCurrentTreeNode.Nodes)
                {
                    bIsSelected = GetAndSelectNode(oChildTreeNode, oPreviousSelectedNode);
                    if (bIsSelected)
                        break;
                }
            }
            // if the nodes are not found in the Children, get the owner node
            if (!bIsSelected || bHasEqualCount)
            {
                // searching for the root nodes, which have 'null' tags
                if (oCurrentTreeNode.Tag == null && oPreviousSelectedNode.Tag == null)
                {
                    bIsSelected = true;
                    SelectedNode = oCurrentTreeNode;
                }
                // searching for the remaining nodes
                if (oCurrentTreeNode.Tag != null && oPreviousSelectedNode.Tag != null)
                {
                    if (oCurrentTreeNode.Tag is CTagData oCurrentData && oPreviousSelectedNode.Tag is CTagData oPreviousData)
                    {
                        // A match needs both the same action element and the same iIdx. For
                        // example, Configuration with iIdx 3 matches only Configuration with iIdx
                        // 3.
                        if (oCurrentData.ActionsGuiElement == oPreviousData.ActionsGuiElement && oCurrentData.iIdx == oPreviousData.iIdx)
                        {
                            bIsSelected = true;
                            SelectedNode = oCurrentTreeNode;
                        }
                    }
                }
            }
            return bIsSelected;
        }

        /// <summary>
        /// This function finds a <see cref="TreeNode"/> with the must have properties <see cref="EActionsGuiElements"/> and <see cref="String"/>.<br></br>
        /// Hint: the specified key should be tested before. For example a different <see cref="TreeNode"/> has already done the validation tests. <br></br>
        /// Be aware of, because this method uses the 'ref' return vaalue, a <see cref="TreeNode"/> has to be passed, but this value has no meaning.
        /// </summary>
        /// <param name="oStartTreeNode"></param>
        /// <param name="eActionsGuiElement"></param>
        /// <param name="sSpecifiedKey"></param>
        /// <param name="oWantedTreeNode"></param>
        /// <returns></returns>
        public Boolean GetTreeNodeByProperties(TreeNode oStartTreeNode, EActionsGuiElements eActionsGuiElement, String sSpecifiedKey, ref TreeNode oWantedTreeNode)
        {
            Boolean bTreeNodeFound = false;
            CTagData oCurrentData = null;
            // A start node with no CTagData ends the search there. Its children are not visited.
            if (oStartTreeNode != null)
                oCurrentData = oStartTreeNode.Tag as CTagData;
            if (oCurrentData != null)
            {
                // SpecifiedKey must not be null on any CTagData reached by this search.
                if (oCurrentData.ActionsGuiElement == eActionsGuiElement && oCurrentData.SpecifiedKey.Equals(sSpecifiedKey))
                {
                    oWantedTreeNode = oStartTreeNode;
                    bTreeNodeFound = true;
                }
                    
                else
                {
                    if (oStartTreeNode.Nodes.Count > 0)
                    {
                        // Depth-first search that stops at the first match. oWantedTreeNode is
                        // written only when a match is found.
                        for (int i = 0; i < oStartTreeNode.Nodes.Count && !bTreeNodeFound; i++)
                        {
                            TreeNode oCurrentTreeNode = oStartTreeNode.Nodes[i];
                            bTreeNodeFound = GetTreeNodeByProperties(oCurrentTreeNode, eActionsGuiElement, sSpecifiedKey, ref oWantedTreeNode);
                        }
                    }
                }
            }
            return bTreeNodeFound;
        }
        
        /// <summary>
        /// This function gets a <see cref="TreeNode"/> by passing the current <see cref="CTagData.iIdx"/> and returning with 'ref' the found <see cref="TreeNode"/>.<br></br>
        /// Be aware of, because this method uses the 'ref' return value, a <see cref="TreeNode"/> has to be passed, but this value has no meaning.
        /// </summary>
        /// <param name="iTagDataID"></param>
        /// <param name="oCurrentNode"></param>
        /// <returns>true => <see cref="TreeNode"/> was found</returns>
        public Boolean GetTreeNodeByTagDataID(Int32 iTagDataID, ref TreeNode oCurrentNode)
        {
            Boolean bFoundTreeNode = false;
            CTagData oCurrentTagData = null;
            // On entry oCurrentNode is the start of the search. It is replaced by the match only
            // when one is found below it, and stays unchanged when the start node itself matches.
            if (oCurrentNode != null)
            {
                oCurrentTagData = oCurrentNode.Tag as CTagData;

                if (oCurrentTagData != null)
                {
                    if (oCurrentTagData.iIdx == iTagDataID)
                    {
                        bFoundTreeNode = true;
                    }
                    else
                    {
                        if (oCurrentNode.Nodes.Count > 0)
                        {
                            TreeNode oParsedTreeNode = null; 
                            // The loop stops at the first match, so oParsedTreeNode then holds the
                            // child whose subtree matched.
                            for (int i = 0; i < oCurrentNode.Nodes.Count && !bFoundTreeNode; i++)
                            {                            
                                oParsedTreeNode = oCurrentNode.Nodes[i];
                                bFoundTreeNode = GetTreeNodeByTagDataID(iTagDataID, ref oParsedTreeNode);
                            }
                            if (bFoundTreeNode)
                            {
                                oCurrentNode = oParsedTreeNode;
                            }
                           
                        }
                    }
                }
            }

            return bFoundTreeNode;
        }

        /// <summary>
        /// This function collects all expanded nodes of the <see cref="CTreeView"/> starting from the root node.<br></br>
        /// After traversing through the whole <see cref="CTreeView"/> and collecting the expanded nodes, it returns a <see cref="List{T}"/> of the collected nodes.
        /// This function is used to save the current state of the <see cref="TreeNode "/>s. 
        /// </summary>
        /// <returns></returns>
        public List<Int32> GetExpandedNodes()
        {
            // Nodes[0] is taken as the single root and must exist. The root itself is never
            // recorded.
            TreeNode oRootTreeNode = Nodes[0];
            List<Int32> oExpandedIdxs = new List<Int32>();

            if (oRootTreeNode.Nodes.Count > 0)
            {
                for (int i = 0; i < oRootTreeNode.Nodes.Count; i++)
                {
                    GetExpandedNodesRecursive(oRootTreeNode.Nodes[i], ref oExpandedIdxs);
                }
            }

            return oExpandedIdxs;
        }

        /// <summary>
        /// This function is recursiv, that means it traverses through all childs and child childs to get the expaned nodes, which have an 
        /// <see cref="Int32"/> index unequal to 0.<br></br>
        /// The '0'-index nodes are the root, workstage and region type <see cref="TreeNode"/>, which are surplus for the expand function, because as a fact, they are already expaned.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oExpandedIdxList"></param>
        private void GetExpandedNodesRecursive(TreeNode oCurrentNode, ref List<Int32> oExpandedIdxList)
        {
            if (oCurrentNode.Tag is CTagData oTagData)
            {
                // Only indices above 0 are stored, so 0-index group nodes are left out. For
                // example, expanded nodes with iIdx 0, 4 and 7 give the list [4, 7].
                if (oCurrentNode.IsExpanded && oTagData.iIdx > 0)
                {
                    oExpandedIdxList.Add(oTagData.iIdx);
                }
            }
            // Children are visited even when this node is collapsed, because an inner node can
            // stay expanded under a collapsed parent.
            for (int i = 0; i < oCurrentNode.Nodes.Count; i++)
            {
                GetExpandedNodesRecursive(oCurrentNode.Nodes[i], ref oExpandedIdxList);
            }
        }

        /// <summary>
        /// This function expands all 'old' <see cref="TreeNode"/> with <see cref="Int32"/> indexes unequal 0.<br></br>
        /// The 'old' <see cref="TreeNode"/> are saved during reloading the <see cref="TreeView"/> i.e. due to restoring after a <see cref="EActionsGuiElements.Configuration"/> Biopsy.    
        /// </summary>
        /// <param name="oExpandedIdxList"></param>
        public void SetExpandedNoes(List<Int32> oExpandedIdxList)
        {
            // This requires the root Nodes[0] to exist. Indices missing from the current tree are
            // ignored.
            TreeNode oRootTreeNode = Nodes[0];
            if (oRootTreeNode.Nodes.Count > 0)
            {
                for (int i = 0; i < oRootTreeNode.Nodes.Count; i++)
                {
                    SetExpandedNodesRecursive(oRootTreeNode.Nodes[i], oExpandedIdxList);
                }
            }
        }

        /// <summary>
        /// This function is recursiv, that means it traverses through all childs and child childs and finds the previous expaned nodes, expand them.
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oExpandedIdxList"></param>
        private void SetExpandedNodesRecursive(TreeNode oCurrentNode, List<Int32> oExpandedIdxList)
        {
            if (oCurrentNode.Tag is CTagData oTagData)
            {
                if (oExpandedIdxList.Contains(oTagData.iIdx))
                {
                    oCurrentNode.Expand();
                    // Ancestors are expanded upward until one is already open, so that a restored
                    // node is actually visible.
                    for (TreeNode oParentTreeNode = oCurrentNode.Parent; oParentTreeNode != null; oParentTreeNode = oParentTreeNode.Parent)
                    {
                        if (oParentTreeNode.IsExpanded)
                            break;
                        else
                            oParentTreeNode.Expand();
                    }
                }
            }
            for (int i = 0; i < oCurrentNode.Nodes.Count; i++)
            {
                SetExpandedNodesRecursive(oCurrentNode.Nodes[i], oExpandedIdxList);
            }
        }

        /// <summary>
        /// This function select the <see cref="TreeNode"/> by passing the <see cref="Int32"/> identifier of the appendant i.e. related Biopsy or Configuration.
        /// </summary>
        /// <param name="iIdentifier"></param>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public Boolean SelectTreeNodeById(Int32 iIdentifier, TreeNode oCurrentNode)
        {
            Boolean bFoundTreeNode = false;
            CTagData oCurrentTagData = null;
            // Identifiers of 0 or below are never searched. This matches GetExpandedNodes, which
            // leaves out index 0.
            if (oCurrentNode != null && iIdentifier > 0)
            {
                oCurrentTagData = oCurrentNode.Tag as CTagData;

                if (oCurrentTagData != null)
                {
                    if (oCurrentTagData.iIdx == iIdentifier)
                    {
                        SelectedNode = oCurrentNode;
                        bFoundTreeNode = true;
                    }
                    else
                    {
                        if (oCurrentNode.Nodes.Count > 0)
                        {
                            TreeNode oParsedTreeNode = null;
                            for (int i = 0; i < oCurrentNode.Nodes.Count && !bFoundTreeNode; i++)
                            {
                                oParsedTreeNode = oCurrentNode.Nodes[i];
                                bFoundTreeNode = SelectTreeNodeById(iIdentifier, oParsedTreeNode);
                            }
                            if (bFoundTreeNode)
                            {
                                // This only reassigns the local parameter and does not affect the
                                // caller. The selection has already been set inside the recursive
                                // call.
                                oCurrentNode = oParsedTreeNode;
                            }
                        }
                    }
                }
            }

            return bFoundTreeNode;
        }

        /// <summary>
        /// This function updates the bool value, if the data inside of the current recently selected <see cref="TreeNode"/> was saved or not.
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="bDataIsSaved"></param>
        public void UpdateUnSavedMarker(TreeNode oTreeNode, Boolean bDataIsSaved)
        {
            if (oTreeNode != null)
            {
                if (!bDataIsSaved)
                {
                    // A '*' is appended at most once. For example, "Region" becomes "Region*".
                    // Passing true removes no marker and only updates SavedState.
                    if (!oTreeNode.Text.Contains(CConstants.c_chUnsavedMarker))
                    {
                        oTreeNode.Text += CConstants.c_chUnsavedMarker;
                    }
                }
                if (oTreeNode.Tag is CTagData oTagData)
                {
                    oTagData.SavedState = bDataIsSaved;
                    // CTagData is written back to Tag so the change also takes effect if it is a
                    // value type.
                    oTreeNode.Tag = oTagData;
                }
            }
        }

        /// <summary>
        /// This function iterativly parses through the saved state of all 'Children' (if present) and finally the oCurrentTreeNode is checked an updated.<br></br>
        /// So finally all <see cref="TreeNode"/> are checked and updated due to their saved state.<br></br>
        /// This procedure ensures correct markers of unsaved or saved TreeNode entries.
        /// </summary>
        /// <returns></returns>
        public void RemoveAllUnSavedMarker(TreeNode oTreeNode)
        {
            if(oTreeNode != null)
            {
                if (oTreeNode.Nodes.Count > 0)
                {
                    // ensures recursive procedure from children first
                    for(int i = 0; i < oTreeNode.Nodes.Count; i++)
                    {
                        if (oTreeNode.Nodes[i] != null)
                        {
                            // Children are updated first. The node's own '*' is then removed and
                            // it is marked saved, whatever state its children returned.
                            UpdateAllUnSavedMarker(oTreeNode.Nodes[i]);
                        }
                    }
                    RemoveUnSavedMarker(oTreeNode);
                }
                // is anything else left, it is the Biopsy or Configuration, which has two possibilities: UnSaved or Saved Marker 
                if (oTreeNode.Nodes.Count == 0)
                {
                    RemoveUnSavedMarker(oTreeNode);
                }
            }
        }

        /// <summary>
        /// This function updates the markers due to the saved state for the currently selected <see cref="TreeNode"/>
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <returns></returns>
        public void RemoveUnSavedMarker(TreeNode oTreeNode)
        {
            if (oTreeNode != null)
            {
                // Only the last '*' is removed. For example, "A*B*" becomes "A*B".
                Int32 iIdx = oTreeNode.Text.LastIndexOf(CConstants.c_chUnsavedMarker);
                if (!(iIdx < 0))
                {
                    oTreeNode.Text = oTreeNode.Text.Remove(iIdx, CConstants.c_chUnsavedMarker.ToString().Length);
                }
                if (oTreeNode.Tag is CTagData oTagData)
                {
                    oTagData.SavedState = true;
                    oTreeNode.Tag = oTagData;
                }
            }
        }

        /// <summary>
        /// This function performs the process of either adding or removing the text marker ' !' to the <see cref="TreeNode"/>.<br></br>
        /// The invalid marker indicates where further actions have to be taken in order to correct wrong, uninitialized or empty data fields.
        /// </summary>
        /// <param name="oTreeNode"></param>
        /// <param name="bDataIsValid"></param>
        public void UpdateInvalidMark(TreeNode oTreeNode, Boolean bDataIsValid)
        {
            if (oTreeNode != null)
            {
                if (!bDataIsValid)
                {
                    // " !" is appended once and is removed by its last occurrence when the data is
                    // valid. For example, "Stage" and "Stage !" switch back and forth.
                    if (!oTreeNode.Text.Contains(CConstants.c_sValueInvalidMarker))
                    {
                        oTreeNode.Text += CConstants.c_sValueInvalidMarker;
                    }
                }
                else
                {
                    int iIndex = oTreeNode.Text.LastIndexOf(CConstants.c_sValueInvalidMarker);
                    if (!(iIndex < 0))
                    {
                        oTreeNode.Text = oTreeNode.Text.Remove(iIndex, CConstants.c_sValueInvalidMarker.Length);
                    }
                }
                if (oTreeNode.Tag is CTagData oTagData)
                {
                    oTagData.ValidState = bDataIsValid;
                    oTreeNode.Tag = oTagData;
                }
            }
        }

        /// <summary>
        /// This function updates all markers while one data field (<see cref="TreeNode"/> entry) was modified.<br></br>
        /// Recursivly traverses from bottom to top. Bottom is the modifed <see cref="TreeNode"/> entry.
        /// </summary>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public Boolean UpdateAllUnSavedMarker(TreeNode oCurrentTreeNode)
        {
            // A parent counts as saved only if all its children and its own SavedState are true.
            // For example, children true and false give false, so the parent gets a '*'.
            Boolean bTreeNodeAndItsChildsUnsavedMarkers = true;
            if (oCurrentTreeNode != null)
            {
                if (oCurrentTreeNode.Nodes.Count > 0)
                {
                    for(int i = 0; i < oCurrentTreeNode.Nodes.Count; i++)
                    {
                        if (oCurrentTreeNode.Nodes[i] != null)
                        {
                            bTreeNodeAndItsChildsUnsavedMarkers &= UpdateAllUnSavedMarker(oCurrentTreeNode.Nodes[i]);
                        }

                        // The node's own state is combined once per child. This has no effect on
                        // the result beyond a single AND.
                        if (oCurrentTreeNode.Tag is CTagData oTagData)
                        {
                            bTreeNodeAndItsChildsUnsavedMarkers &= oTagData.SavedState;
                        }
                    }

                    UpdateUnSavedMarker(oCurrentTreeNode, bTreeNodeAndItsChildsUnsavedMarkers);
                }

                if (oCurrentTreeNode.Nodes.Count == 0)
                {
                    if (oCurrentTreeNode.Tag is CTagData oTagData)
                    {
                        UpdateUnSavedMarker(oCurrentTreeNode, oTagData.SavedState);

                        // marker is for each field of Region or WorkStage 
                        bTreeNodeAndItsChildsUnsavedMarkers = oTagData.SavedState;
                    }
                }
            }

            return bTreeNodeAndItsChildsUnsavedMarkers;
        }

        /// <summary>
        /// This function updates all markers while one data field (<see cref="TreeNode"/> entry) was modified.<br></br>
        /// Recursivly traverses from bottom to top. Bottom is the modifed <see cref="TreeNode"/> entry.
        /// </summary>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public Boolean UpdateAllValidationMarker(TreeNode oCurrentTreeNode)
        {
            // Validity is the AND of the children only. The parent's own ValidState is not
            // included, but UpdateInvalidMark then overwrites it with that result.
            Boolean bTreeNodeAndItsChildsMarkers = true;
            if (oCurrentTreeNode != null)
            {
                CTagData oTagData = oCurrentTreeNode.Tag as CTagData;
                if (oCurrentTreeNode.Nodes.Count > 0)
                {
                    for(int i = 0; i < oCurrentTreeNode.Nodes.Count; i++)
                    {
                        if (oCurrentTreeNode.Nodes[i] != null)
                        {
                            bTreeNodeAndItsChildsMarkers &= UpdateAllValidationMarker(oCurrentTreeNode.Nodes[i]);
                        }
                    }

                    UpdateInvalidMark(oCurrentTreeNode, bTreeNodeAndItsChildsMarkers);
                }

                if (oCurrentTreeNode.Nodes.Count == 0)
                {
                    if (oTagData != null)
                    {
                        UpdateInvalidMark(oCurrentTreeNode, oTagData.ValidState);

                        // marker is for each field of Region or WorkStage 
                        bTreeNodeAndItsChildsMarkers = oTagData.ValidState;
                    }
                }
            }

            return bTreeNodeAndItsChildsMarkers;
        }
    }
}

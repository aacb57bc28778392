/*
 * Builds the modal dialog in which a BICO input picks the output it connects to. The constructor
 * fetches the input's connectable outputs, lays out a search row and caption above a tree, fits
 * the form to the screen, and fills the tree. Valid preferred outputs sit at the top level, the
 * remaining valid outputs sit under one group node, and the node of the currently connected output
 * is selected. Each output node carries its IBicoOutputVariant in Tag, which CustomBicoCellEditor
 * reads from BicoTree.SelectedNode after OK. The search box gets an autocompletion adapter over
 * the same connection list, and RestoreSearchFilter copies that adapter's filter text back into
 * the box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Dpi;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Resources;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling;
using Siemens.Automation.UI.Theming;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls
{
    internal class BicoSelectionDialogWindow : SimpleDialogWindow
    {
        /// <summary>
        /// The input whose connection is being chosen; it supplies the connectable, preferred and
        /// connected outputs and the window title.
        /// </summary>
        private readonly IBicoInputVariant m_BicoVariant;
        /// <summary>
        /// Sizes in unscaled pixels; the panel height goes through DpiAwarenessHelper, while the
        /// tree width is overridden by its Top docking, which keeps only the height.
        /// </summary>
        private const int C_COMPLETECONTAINER_PANEL1_SIZE = 52;
        private const int C_TREEVIEW_HEIGHT = 190;
        private const int C_TREEVIEW_WIDTH = 752;
        /// <summary>
        /// Links SearchField to the autocompletion adapter; RestoreSearchFilter reads the filter
        /// back through it.
        /// </summary>
        private TextBoxFacade m_TextBoxFacade = null;

        public BicoSelectionDialogWindow(IBicoInputVariant bicoVariant)
        {
            // Layout stays suspended while InitializeControl creates, sizes and nests all child
            // controls, so it runs once at the end.
            SuspendLayout();

            this.m_BicoVariant = bicoVariant;
            this.InitializeControl();

            ResumeLayout();
        }

        public Siemens.Automation.UI.Controls.TextBox SearchField { get; private set; }

        public Siemens.Automation.UI.Controls.TreeView BicoTree { get; private set; }

        private void InitializeControl()
        {
            // The same list feeds both the search adapter and the tree's group node, so both offer
            // the same outputs.
            var connectionsList = this.m_BicoVariant.GetConnectableBicos();
            var completeContainer = new System.Windows.Forms.SplitContainer();
            var searchContainer = new System.Windows.Forms.SplitContainer();
            this.BicoTree = new Siemens.Automation.UI.Controls.TreeView();
           
            this.SearchField = new Siemens.Automation.UI.Controls.TextBox();
            this.m_TextBoxFacade = new TextBoxFacade(this.SearchField);
            this.m_TextBoxFacade.Adapter = new BicoIntellisensePropertyAdapter(connectionsList);
            var searchLabel = new Siemens.Automation.UI.Controls.Label();
            var captionLabel = new Siemens.Automation.UI.Controls.Label();

            // The height grows by a scaled 32 pixels over the base dialog height; the width is a
            // scaled 780 pixels, capped at the primary screen's working-area width.
            this.Height += DpiAwarenessHelper.GetScaledValue(32);
            this.Width = DpiAwarenessHelper.GetScaledValue(780);
            if (this.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            }

            // Controls are configured before nesting because ConfigureSearchContainer reads the
            // label's width and ConfigureCompleteContainer reads the form size set just above.
            this.ConfigureTreeViewCaptionLabel(captionLabel);
            this.ConfigureSearchTextBox(this.SearchField);
            this.ConfigureSearchLabel(searchLabel);
            this.ConfigureTreeView(this.BicoTree);
            this.ConfigureSearchContainer(searchContainer, searchLabel, this.SearchField);
            this.ConfigureCompleteContainer(completeContainer, searchContainer, captionLabel, this.BicoTree);
            this.ConfigureDialog(completeContainer, this.BicoTree);

            this.FillTreeView(this.BicoTree, connectionsList);
        }

        private void ConfigureTreeViewCaptionLabel(Siemens.Automation.UI.Controls.Label label)
        {
            label.Dock = DockStyle.Bottom;
            label.Height = 20;
            label.MultiLanguageText = new MultiLanguageString("ParameterName", typeof(Resources.Resources));
            label.AccessibleName = "ParameterName";
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        private void ConfigureSearchTextBox(System.Windows.Forms.TextBox searchBox)
        {
            searchBox.AccessibleName = "BicoSearch";
            searchBox.Multiline = false;
            searchBox.ReadOnly = false;
            searchBox.TextAlign = HorizontalAlignment.Left;
            searchBox.Dock = DockStyle.Left;
            searchBox.Height = 20;
            searchBox.Width = 200;
            searchBox.UseWaitCursor = false;
        }

        private void ConfigureSearchLabel(Siemens.Automation.UI.Controls.Label searchLabel)
        {
            searchLabel.Dock = DockStyle.Fill;
            searchLabel.Height = 20;
            searchLabel.Width = 70;
            searchLabel.MultiLanguageText = new MultiLanguageString("BicoDialogSearchLabel", typeof(Resources.Resources));
            searchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        private void ConfigureTreeView(Siemens.Automation.UI.Controls.TreeView treeView)
        {
            treeView.AccessibleName = "BicoInputList";
            treeView.Height = C_TREEVIEW_HEIGHT;
            treeView.Width = C_TREEVIEW_WIDTH;
            treeView.SeparatorLineColor = ThemeManager.Instance.DefaultTheme.Color.TreeSeparator;
            treeView.BackColor = ThemeManager.Instance.DefaultTheme.Color.TreeBody;
            treeView.Dock = DockStyle.Top;
            treeView.ShowSelectionAlways = true;
        }

        private void ConfigureSearchContainer(System.Windows.Forms.SplitContainer searchContainer, Control searchLabel, System.Windows.Forms.TextBox searchBox)
        {
            searchContainer.IsSplitterFixed = true;
            searchContainer.Orientation = Orientation.Vertical;
            searchContainer.Dock = DockStyle.Top;
            searchContainer.Height = DpiAwarenessHelper.GetScaledValue(20);
            searchContainer.Width = this.Width;
            // Panel1 is held at the label's width (70), so the label fills it and the search box
            // starts right after it.
            searchContainer.Panel1MinSize = searchLabel.Width;
            searchContainer.SplitterDistance = searchLabel.Width;
            searchContainer.TabStop = false;

            DpiAwarenessHelper.AddControl(searchContainer.Panel1, searchLabel);
            DpiAwarenessHelper.AddControl(searchContainer.Panel2, searchBox);
        }

        private void ConfigureCompleteContainer(System.Windows.Forms.SplitContainer completeContainer, Control searchContainer, Control captionLabel,
            Control treeView)
        {
            completeContainer.IsSplitterFixed = true;
            completeContainer.Orientation = Orientation.Horizontal;
            completeContainer.Dock = DockStyle.Fill;
            // The outer container splits horizontally: Panel1, fixed at a scaled 52 pixels, holds
            // the search row and caption, and Panel2 takes the remaining height for the tree.
            completeContainer.Height = this.ClientSize.Height;
            completeContainer.Width = this.Width;
            completeContainer.Panel1MinSize = DpiAwarenessHelper.GetScaledValue(C_COMPLETECONTAINER_PANEL1_SIZE);
            completeContainer.SplitterDistance = DpiAwarenessHelper.GetScaledValue(C_COMPLETECONTAINER_PANEL1_SIZE);
            completeContainer.FixedPanel = FixedPanel.Panel1;
            completeContainer.Panel1.Padding = new Padding(12, 12, 12, 0);
            completeContainer.Panel2.Padding = new Padding(12, 12, 12, 12);
            completeContainer.TabStop = false;

            // The search row docks to the top and the caption to the bottom of the same panel.
            DpiAwarenessHelper.AddControl(completeContainer.Panel1, searchContainer);
            DpiAwarenessHelper.AddControl(completeContainer.Panel1, captionLabel);
            DpiAwarenessHelper.AddControl(completeContainer.Panel2, treeView);
        }

        private void ConfigureDialog(Control completeContainer, Siemens.Automation.UI.Controls.TreeView treeView)
        {
            this.Controls.Add(completeContainer);
            this.ShowAcknowledgeArea = true;
            // Giving the buttons a DialogResult makes them end ShowDialog with OK or Cancel, which
            // the BICO cell editor checks.
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.AccessibleName = "buttonOk";
            this.RejectButton.DialogResult = DialogResult.Cancel;
            this.RejectButton.AccessibleName = "buttonCancel";
            this.AccessibleName = "BicoInputForm";
            this.ActiveControl = treeView;
            this.BackColor = ThemeManager.Instance.DefaultTheme.Color.DialogDark;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = true;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            // The title shows the input's parameter number followed by its label.
            this.Text = this.m_BicoVariant.ParameterNumber + " " + this.m_BicoVariant.Label;
        }

        private void FillTreeView(Siemens.Automation.UI.Controls.TreeView treeView, IList<IBicoOutputVariant> connectionsList)
        {
            // preferredConnections needs at least one entry, since its first entry becomes the
            // root node; an empty list makes the indexing throw.
            var preferredConnections = this.m_BicoVariant.GetPreferredBicos();
            var rootNode = new Siemens.Automation.UI.Controls.TreeNode(((IVariableVariant)preferredConnections[0]).GetDisplayValue(null), TreeViewNodeType.Other);
            rootNode.Tag = preferredConnections[0];
            // The node collection is replaced before BeginUpdate, so the additions below are
            // batched until EndUpdate.
            treeView.Nodes = new Siemens.Automation.UI.Controls.TreeNodeCollection(rootNode);
            treeView.BeginUpdate();
            // The currently connected output; its Address is compared with each candidate to find
            // the node to select.
            var selectedBicoAddress = this.m_BicoVariant.GetConnectedBico();
            Siemens.Automation.UI.Controls.TreeNode nodeToBeSelected = null;

            // Add preferred
            foreach (var bico in preferredConnections)
            {
                // Invalid outputs are left out of both groups.
                if (!bico.IsValid)
                    continue;

                var treeNode = new Siemens.Automation.UI.Controls.TreeNode(((IVariableVariant)bico).GetDisplayValue(null), TreeViewNodeType.ReadOnly);
                treeNode.Tag = bico;
                treeView.Nodes.Add(treeNode);
                // If several nodes match, the last match wins, because each one overwrites
                // nodeToBeSelected.
                if (selectedBicoAddress.Address == bico.Address)
                {
                    nodeToBeSelected = treeNode;
                }
            }

            // Add others
            var allOptionsNode = new Siemens.Automation.UI.Controls.TreeNode(new MultiLanguageString("BicoDialogNodeName", typeof(Resources.Resources)), TreeViewNodeType.Other);
            allOptionsNode.Nodes = new Siemens.Automation.UI.Controls.TreeNodeCollection(allOptionsNode);
            foreach (var bico in connectionsList)
            {
                if (!bico.IsValid)
                    continue;

                // Outputs already listed as preferred, matched by Address, are skipped so none
                // appears twice.
                if (preferredConnections.Any(x => x.Address == bico.Address))
                    continue;

                var treeNode = new Siemens.Automation.UI.Controls.TreeNode(((IVariableVariant)bico).GetDisplayValue(null), TreeViewNodeType.ReadOnly);
                treeNode.Tag = bico;
                allOptionsNode.Nodes.Add(treeNode);
                if (selectedBicoAddress.Address == bico.Address)
                {
                    // Expanding the group shows the connected output when it lies among the
                    // others.
                    allOptionsNode.Expand();
                    nodeToBeSelected = treeNode;
                }
            }
            // The group node is added after its children, so it sits below the preferred entries
            // even when it is empty.
            treeView.Nodes.Add(allOptionsNode);
            treeView.EndUpdate();

            // When no valid listed output matches the connected address, nothing is selected.
            if (nodeToBeSelected != null)
                this.SelectTreeNode(nodeToBeSelected);
        }

        /// <summary>
        /// Selects the node, scrolls it into view and focuses the tree; selectedNode must not be
        /// null, since SelectedNode is dereferenced right after.
        /// </summary>
        public void SelectTreeNode(Siemens.Automation.UI.Controls.TreeNode selectedNode)
        {
            var localTreeView = this.BicoTree;
            localTreeView.SelectedNode = selectedNode;
            localTreeView.SelectedNode.EnsureVisible();
            localTreeView.Select();
        }

        public void RestoreSearchFilter()
        {
            // The adapter must provide an AutoCompletionFilterInfo through IServiceProvider, or
            // the casts or the dereference fail.
            var filterInfo = (AutoCompletionFilterInfo)((IServiceProvider)this.m_TextBoxFacade.Adapter).GetService(typeof(AutoCompletionFilterInfo));
            this.SearchField.Text = filterInfo.FilterText; // restore search criteria
        }
    }
}

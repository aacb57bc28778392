/*
 * Hosts a BICO selection dialog window behind the control wrapper interface. The first read of
 * Control builds the window, an input timer and a node finder, and hooks their events. In the
 * tree, Enter and Escape close the dialog with OK or Cancel, and F3 finds the next node matching
 * the search text after the selected one, wrapping to the top when nothing follows. Digits typed
 * while the search field lacks focus, optionally after a leading p or r, collect in a buffer. 1.5
 * seconds after the last of them the timer turns the buffer into a parameter number and selects
 * the matching or nearest node. The search field searches on Enter, or on text changes that no key
 * press preceded, which m_DoSelect tells apart.
 */
using System;
using System.Globalization;
using System.Text;
using System.Timers;
using System.Windows.Forms;

using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.BicoHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.Controls;

using Timer = System.Timers.Timer;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TreeView = Siemens.Automation.UI.Controls.TreeView;
using TextBox = System.Windows.Forms.TextBox;

using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.ControlWrappers
{
    internal class BicoSelectionDialogWrapper : IControlWrapper
    {

        private const  int                     RefreshTime = 1500; // Time before refreshing input after number input completes in ms.
        /// <summary>
        /// Set false by any non-Enter key press in the search field, so the TextChanged that
        /// follows skips its search; that TextChanged then sets it back to true.
        /// </summary>
        private bool                           m_DoSelect = true;
        private BicoNodeFinder                 m_BicoNodeFinder;
        private readonly IBicoInputVariant     m_BicoVariant;
        private BicoSelectionDialogWindow      m_BicoSelectionDialog;
        private Timer                          m_UserInputTimer;
        private StringBuilder                  m_UserInputBuffer;
        private bool                           m_Disposed;

        public BicoSelectionDialogWrapper(IBicoInputVariant bicoVariant)
        {

            m_BicoVariant          = bicoVariant;

        }

        /// <summary>
        /// The first read builds and caches the window through CreateControl, which also makes the
        /// timer, buffer and node finder that every handler uses.
        /// </summary>
        public Control Control { get { return m_BicoSelectionDialog ?? (m_BicoSelectionDialog = CreateControl()); } }
        public T GetService<T>()
        {
            // Offers no services: every type gets its default, which is null for reference types.
            return default(T);
        }

        protected BicoSelectionDialogWindow CreateControl()
        {
            m_UserInputTimer  = new Timer(RefreshTime);
            m_UserInputBuffer = new StringBuilder();
            m_BicoSelectionDialog = new BicoSelectionDialogWindow(m_BicoVariant);
            
            m_BicoSelectionDialog.OkButton.Click += OnOkButtonClicked;
            m_BicoSelectionDialog.RejectButton.Click += OnRejectButtonClicked;
            m_BicoSelectionDialog.KeyPress += OnDialogWindowKeyPress;
            m_BicoSelectionDialog.SearchField.KeyPress += SearchTextBoxOnKeyPress;
            m_BicoSelectionDialog.SearchField.TextChanged += SearchTextBoxOnTextChanged;
            m_BicoSelectionDialog.BicoTree.KeyDown += BicoTreeOnKeyDown;
            m_UserInputTimer.Elapsed += UserInputTimerOnElapsed;
            
            // The finder is made after the window because it searches that window's tree.
            m_BicoNodeFinder = new BicoNodeFinder(m_BicoSelectionDialog.BicoTree);

            return m_BicoSelectionDialog;
        }

        private void UserInputTimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread and repeats by default,
            // so it is stopped first to fire once per typed number.
            m_UserInputTimer.Stop();
            int findRowNumber = GetFindRowNumber();
            // The buffer is emptied whatever the outcome, so the next key starts a new number.
            m_UserInputBuffer.Clear();

            // A lone p or r gives -1, and nothing is selected.
            if (findRowNumber < 0)
            {
                return;
            }
            
            TreeNode treeNode = m_BicoNodeFinder.FindNode(findRowNumber);

            if ( treeNode == null )
            {
                // Without an exact match, the nearest node is taken instead.
                treeNode = m_BicoNodeFinder.FindNearestNode(findRowNumber);
            }

            if ( treeNode!= null)
            { 
                var noParamSelection = new Action<TreeNode>(m_BicoSelectionDialog.SelectTreeNode);
                // Selection is marshalled to the window's UI thread because this handler runs on
                // the timer's thread.
                m_BicoSelectionDialog.BeginInvoke(noParamSelection, new object[] {treeNode});
            }
            
        }

        private void BicoTreeOnKeyDown(object sender, KeyEventArgs e)
        {
            TreeView treeView = sender as TreeView;

            switch (e.KeyCode)
            {
                // Enter acts as the OK button and Escape as the reject button, with the dialog
                // result set before closing.
                case Keys.Return:
                    m_BicoSelectionDialog.DialogResult = DialogResult.OK;
                    OnOkButtonClicked(sender, new EventArgs());
                    break;

                case Keys.Escape:
                    m_BicoSelectionDialog.DialogResult = DialogResult.Cancel;
                    OnRejectButtonClicked(sender, new EventArgs());
                    break;

                case Keys.F3:
                    string text = m_BicoSelectionDialog.SearchField.Text.ToLower(CultureInfo.InvariantCulture);

                    if (treeView != null)
                    {
                        int parentIdx;
                        int childIdx;

                        // The search starts just after the selection: a selected child moves to
                        // its next sibling, a selected top-level node moves to the first child of
                        // the next top-level node, and no selection starts at the top. For
                        // example, the child at index 2 under parent 1 searches from (1, 3).
                        if (treeView.SelectedNode == null)
                        {
                            parentIdx = 0;
                            childIdx = 0;
                        }
                        else if (treeView.SelectedNode.Parent != null)
                        {
                            parentIdx = treeView.SelectedNode.Parent.Index;
                            childIdx = treeView.SelectedNode.Index + 1;
                        }
                        else
                        {
                            parentIdx = treeView.SelectedNode.Index + 1;
                            childIdx = 0;
                        }
                        
                        TreeNode foundNode = m_BicoNodeFinder.FindNode(text, parentIdx, childIdx);

                        if (foundNode != null)
                        {
                            m_BicoSelectionDialog.SelectTreeNode(foundNode);
                        }
                        else
                        {
                            // With no match after the selection, the search wraps round and starts
                            // again from the very beginning.
                            foundNode = m_BicoNodeFinder.FindNode(text, 0, 0);

                            if (foundNode != null)
                            {
                                m_BicoSelectionDialog.SelectTreeNode(foundNode);
                            }
                        }
                    }
                    break;
            }
            
        }

        private void SearchTextBoxOnTextChanged(object sender, EventArgs e)
        {
            // A text change that follows a typed key skips the search and only re-arms the flag.
            if (!m_DoSelect)
            {
                m_DoSelect = true;
                return;
            }
            
            TextBox textBox = sender as TextBox;

            if (textBox != null)
            {
                string searchText    = textBox.Text.ToLower(CultureInfo.InvariantCulture);
                TreeNode foundNode = m_BicoNodeFinder.FindNode(searchText, 0, 0);

                if (foundNode != null)
                {
                    m_BicoSelectionDialog.SelectTreeNode(foundNode);
                }

                // The flag is cleared before RestoreSearchFilter, so any TextChanged raised while
                // it runs is not searched again.
                m_DoSelect = false;
                m_BicoSelectionDialog.RestoreSearchFilter();  
            }
        }

        private void SearchTextBoxOnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key but Enter marks the coming text change as typed. Enter searches for the
            // whole text at once, starting from the top.
            if (e.KeyChar != (char) Keys.Return)
            {
                m_DoSelect = false;
                return;
            }

            TextBox textBox = sender as TextBox;

            if (textBox != null)
            {
                string searchText = textBox.Text.ToLower(CultureInfo.InvariantCulture);
                TreeNode foundNode = m_BicoNodeFinder.FindNode(searchText, 0, 0);

                if (foundNode != null)
                {
                    m_BicoSelectionDialog.SelectTreeNode(foundNode);
                }
            }

        }

        private void OnDialogWindowKeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_BicoSelectionDialog.SearchField.Focused)
            {
                return;
            }

            char key = e.KeyChar;

            // Digits are always taken, but p or r only as the first character of an empty buffer,
            // so p12 and 12 are accepted while 1p is not.
            if (char.IsDigit(key) || m_UserInputBuffer.Length == 0 && (key == 'p' || key == 'r'))
            {
                KeyPressedOutsideSearchBox(Convert.ToString(key));
            }
            
        }

        private void OnRejectButtonClicked(object sender, EventArgs e)
        {
            m_BicoSelectionDialog.Close();
        }

        private void OnOkButtonClicked(object sender, EventArgs e)
        {
            m_BicoSelectionDialog.Close();
        }

        private void KeyPressedOutsideSearchBox(string inputChar)
        {
            // Stopping and restarting resets the 1500 ms countdown, so the number is resolved only
            // once typing pauses.
            if (m_UserInputTimer.Enabled)
            {
                m_UserInputTimer.Stop();
            }

            m_UserInputBuffer.Append(inputChar);
            // A sixth character drops the whole buffer without restarting the timer, so nothing is
            // selected. The five-character limit keeps the number within int range.
            if (m_UserInputBuffer.Length > 5)
            {
                m_UserInputBuffer.Clear();
                return;
            }
            
            m_UserInputTimer.Start();
        }

        private int GetFindRowNumber()
        {
            string inputBuffer = m_UserInputBuffer.ToString();
            // Trace: p123 gives 123, p alone gives -1, and 42 gives 42.
            if ((inputBuffer.StartsWith("r") || inputBuffer.StartsWith("p")))
            {
                if (inputBuffer.Length > 1)
                {
                    return Convert.ToInt32(inputBuffer.Substring(1));
                }

                return -1;
            }

            return Convert.ToInt32(inputBuffer);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
            {
                return;
            }

            // Handlers are unhooked only if the window was created; the timer exists then too,
            // since CreateControl makes both.
            if (disposing && m_BicoSelectionDialog != null)
            {
                m_BicoSelectionDialog.OkButton.Click                  -= OnOkButtonClicked;
                m_BicoSelectionDialog.RejectButton.Click              -= OnRejectButtonClicked;
                m_BicoSelectionDialog.KeyPress                        -= OnDialogWindowKeyPress;
                m_BicoSelectionDialog.SearchField.KeyPress    -= SearchTextBoxOnKeyPress;
                m_BicoSelectionDialog.SearchField.TextChanged -= SearchTextBoxOnTextChanged;
                m_BicoSelectionDialog.BicoTree.KeyDown                -= BicoTreeOnKeyDown;
                m_UserInputTimer.Elapsed                              -= UserInputTimerOnElapsed;
                
                m_BicoSelectionDialog.Dispose();
                m_UserInputTimer.Dispose();
                m_BicoSelectionDialog = null;
                m_UserInputTimer      = null;
            }

            m_Disposed = true;
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

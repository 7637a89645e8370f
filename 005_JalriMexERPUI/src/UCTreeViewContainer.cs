/*
 * Turns a text box into a tree picker: it owns a UCTreeView shown in a popup below it, so typing
 * searches the tree and choosing a node is reported through the tree's SelectCallBack. The
 * constructor builds the popup once through DrawUI. A click, Enter on empty text or the Down key
 * opens the popup, and Down moves focus into the tree when the popup is already showing. Every
 * text change runs DoSearch on the trimmed text. Enter goes through OnKeyDown first and then, via
 * base.OnKeyDown, through the KeyDown handler that reports the selected node.
 */
using JalriMex.ERP.Model;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public class UCTreeViewContainer : TextBox
    {
        #region 委托事件
        public delegate void CloseOther();
        /// <summary>
        /// Raised before this box opens its popup from a click or from Enter on empty text, so a
        /// host can close other open popups.
        /// </summary>
        public event CloseOther CloseOtherEvent;


        #endregion

        private ToolStripControlHost CtrHost;
        public JalrimexToolStripDropDown Menu;
        public Func<KeyEventArgs,string> NextTodoAction;

        public bool Need_flag { get; set; } = true;


        public void CloseMenu()
        {
            if (this.Menu != null)
            {
                this.Menu.Close();
            }
        }
        private UCTreeView _TreeView;
        private void DrawUI()
        {
            // The tree starts as wide as the box is at construction time; when the popup opens,
            // the host width comes from MenuWidth instead.
            _TreeView = new UCTreeView();
            _TreeView.Width = this.Width;

            CtrHost = new ToolStripControlHost(_TreeView);
            CtrHost.AutoSize = true;
            CtrHost.Margin = Padding.Empty;
            CtrHost.Padding = Padding.Empty;

            this.Menu = new JalrimexToolStripDropDown();
            this.Menu.Width = this.Width;

            this.Menu.AutoClose = false;
            this.Menu.Items.Add(CtrHost);
        }

        private int _ShowOffSetY = 9;
        [Description("显示弹窗偏移Y！")]
        [Browsable(true)]
        [Category("Popup")]
        public int ShowOffSetY
        {
            get
            {
                return _ShowOffSetY;
            }
            set
            {
                _ShowOffSetY = value;
            }
        }
        public void OpenMenu(string keyword = "")
        {
            if (this.Menu != null && _TreeView != null)
            {
                // The host stops auto-sizing and takes MenuWidth. AutoClose is held off while Show
                // runs and turned on only afterwards.
                CtrHost.AutoSize = false;
                CtrHost.Width = this.MenuWidth;
                this.Menu.AutoClose = false;
                // The popup is placed 2 pixels left of the box and ShowOffSetY below its bottom. A
                // 20-pixel-high box with the default offset of 9 puts the popup's top 29 pixels
                // below the box's top.
                this.Menu.Show(this,-2,this.Height + _ShowOffSetY);
                this.Menu.AutoClose = true;
            }
        }
        /// <summary>
        /// 初始化Text控件
        /// </summary>
        public UCTreeViewContainer()
        {
            DrawUI();
            this.TextChanged += txtKey_TextChanged;
            this.MouseClick += txtKey_MouseClick;
            this.KeyDown += UCTreeViewContainer_KeyDown;
        }

        private void UCTreeViewContainer_KeyDown(object sender,KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TreeView == null)
                {
                    return;
                }
                // Reports the tree's current selection; with no selection, nothing is raised.
                TreeNode node = TreeView.TreeView.SelectedNode;
                if (node != null)
                {
                    TreeView.SelectCallBack?.Invoke(new DistinctKeyValue()
                    {
                        Id = node.Name,
                        Text = node.Text
                    });
                }
            }
        }

        public void AutoSelectNode(string id,string text)
        {
            // Raises the callback with the given values without selecting anything in the tree.
            TreeView.SelectCallBack?.Invoke(new DistinctKeyValue()
            {
                Id = id,
                Text = text
            });
        }
        private void txtKey_MouseClick(object sender,MouseEventArgs e)
        {
            CloseOtherEvent?.Invoke();
            OpenMenu();
        }
        private void txtKey_TextChanged(object sender,EventArgs e)
        {
            if (_TreeView != null)
            {
                // Every edit re-runs the tree search. DoSearch ignores blank text, so clearing the
                // box leaves the last highlight in place.
                _TreeView.DoSearch(Text.Trim());
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Enter with empty text opens the popup. base.OnKeyDown then still raises KeyDown,
                // so the selected node, if any, is reported as well.
                if (string.IsNullOrWhiteSpace(Text.Trim()))
                {
                    CloseOtherEvent?.Invoke();
                    this.OpenMenu();
                }
            }
            else if (e.KeyData == Keys.Back)
            {
            }
            else if (e.KeyData == Keys.Down)
            {
                if (!Menu.Visible)
                {
                    this.OpenMenu();
                }
                else
                {
                    // When the popup is already showing, Down moves focus into the tree so the
                    // arrow keys navigate nodes.
                    _TreeView.Focus();
                }
            }
            base.OnKeyDown(e);
        }

        public UCTreeView TreeView
        {
            get
            {
                return _TreeView;
            }
        }

        [Description("弹窗宽度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuWidth { get; set; }

        [Description("弹窗高度")]
        [Browsable(true)]
        [Category("Popup")]
        public int MenuHeight
        {
            get
            {
                // The height is stored on the hosted tree view itself, so reading it returns the
                // tree's current height.
                return TreeView.Height;
            }
            set
            {
                TreeView.Height = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Menu is set to null after disposal, which turns later OpenMenu and CloseMenu calls
            // into no-ops.
            if (disposing && (this.Menu != null))
            {
                this.Menu.Dispose();
                this.Menu = null;
            }
            base.Dispose(disposing);
        }
    }
}

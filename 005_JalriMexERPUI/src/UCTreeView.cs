/*
 * Provides a tree picker: a TreeView above a fixed 47-pixel button strip, placed in a
 * single-column table that is resized by hand to match the control. DoSearch walks every node
 * depth first. Each match selects the node, expands its ancestors, repaints every node in default
 * colours, highlights the match and collapses the other first-level branches. Because each match
 * repeats these steps, the last match in traversal order ends up selected and highlighted. Enter
 * on a non-root node, or a double click, hands the selected node's Name and Text to
 * SelectCallBack, and the two buttons raise AddEvent and UpdateEvent.
 */
using JalriMex.ERP.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JalriMex.ERP.UI
{
    public class UCTreeView : UserControl
    {
        /// <summary>
        /// Receives the chosen node's Name as Id and its Text as Text.
        /// </summary>
        public Action<DistinctKeyValue> SelectCallBack;
        private IContainer components;
        public Panel panelBottom;
        public TableLayoutPanel tbLayout;
        public Label btnRefresh;
        public Label btnAdd;

        public UCTreeView()
        {
            InitializeComponent();
        }

        public TreeView _treeView;
        /// <summary>
        /// The setter replaces only the reference used by search and callbacks; the tree displayed
        /// in the layout stays the one created in InitializeComponent.
        /// </summary>
        public TreeView TreeView
        {
            get { return _treeView; }
            set { _treeView = value; }
        }

        #region ***查询方法***
        private void OnlySelectedVisible(TreeNode node)
        {
            // Only the children of the first root are considered. The child whose text equals the
            // hit's parent text is fully expanded and the others collapsed; with children A and B
            // and a hit under B, B expands completely and A collapses.
            var firstLevelCount = this._treeView.Nodes[0].Nodes.Count;
            var pRootNode = this._treeView.Nodes[0];
            for (int i = 0; i < firstLevelCount; i++)
            {
                var firstLevelNode = pRootNode.Nodes[i];
                if (firstLevelNode.Text.Equals(node.Parent.Text))
                {
                    firstLevelNode.ExpandAll();
                    node.EnsureVisible();
                }
                else
                {
                    firstLevelNode.Collapse();
                }
            }
        }
        public void DoSearch(string keyValue)
        {
            // Any exception during the search is swallowed, so the caller never sees an error.
            try
            {

                // Blank or whitespace-only keys return early, which also keeps the substring test
                // from matching every node with an empty key.
                keyValue = keyValue.Trim();
                if (keyValue == "")
                {
                    return;
                }
                if (_treeView == null) { return; }
                if (_treeView.Nodes.Count <= 0) { return; }

                foreach (TreeNode pNode in _treeView.Nodes)
                {
                    SearchNodes(pNode, keyValue);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Node text and key are both lower-cased before the text match; a string Tag is matched as
        /// is. The Tag is tried only when the text does not match, and child
        /// nodes are always searched.
        /// </summary>
        private void SearchNodes(TreeNode pNode, string keyValue)
        {
            if (CompareString(pNode.Text.ToLower(), keyValue.ToLower()))
            {
                HitNode(pNode);
            }
            else if (pNode.Tag is string)
            {
                if (CompareString(pNode.Tag.ToString(), keyValue))
                {
                    HitNode(pNode);
                }
            }
            foreach (TreeNode node in pNode.Nodes)
            {
                SearchNodes(node, keyValue);
            }
        }
        private bool CompareString(string Source, string Key)
        {
            // Ordinal, case-sensitive substring test; any lower-casing is done by the caller.
            if (Source.Contains(Key))
            {
                return true;
            }
            return false;
        }
        private void HitNode(TreeNode node)
        {
            OrientNode(node);
        }
        private void OrientNode(TreeNode node)
        {
            try
            {
                if (node == null)
                {
                    return;
                }
                // The order matters. Colours are reset across the whole tree before the hit is
                // painted, so only the latest hit stays blue. Ancestors are expanded before the
                // first-level pass collapses the other branches.
                _treeView.SelectedNode = node;
                ExpandNode(node);
                SetDefaultColor();
                SetSelectedColor(node);
                OnlySelectedVisible(node);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Recurses up to the root, expanding each ancestor so the hit is reachable even under
        /// collapsed branches.
        /// </summary>
        private void ExpandNode(TreeNode node)
        {
            if (node == null)
            {
                return;
            }
            node.Expand();
            node.EnsureVisible();
            if (node.Parent != null)
            {
                ExpandNode(node.Parent);
            }
        }
        private void SetDefaultColor(TreeNode _node)
        {
            // Restores the tree's own colours on this node and, recursively, on all its
            // descendants.
            _node.BackColor = _treeView.BackColor;
            _node.ForeColor = _treeView.ForeColor;
            foreach (TreeNode node in _node.Nodes)
            {
                SetDefaultColor(node);
            }
        }
        private void SetDefaultColor()
        {
            foreach (TreeNode node in _treeView.Nodes)
            {
                SetDefaultColor(node);
            }
        }
        private void SetSelectedColor(TreeNode node)
        {
            node.BackColor = Color.Blue;
            node.ForeColor = Color.White;
        }
        #endregion

        #region 自定义委托
        public delegate void AddDelegate();
        public event AddDelegate AddEvent;

        private void btnAdd_Click(object sender,EventArgs e)
        {
            AddEvent?.Invoke();
        }

        public delegate void UpdateDelegate();
        public event UpdateDelegate UpdateEvent;
        private void btnRefresh_Click(object sender,EventArgs e)
        {
            UpdateEvent?.Invoke();
        }

        #endregion
        private void panelBottom_SizeChanged(object sender,EventArgs e)
        {
            // Keeps Add 10 pixels from the panel's left edge and Refresh 10 pixels from its right
            // edge. With X 0 and width 259, Refresh (68 wide) goes to 259 − 10 − 68 = 181.
            btnAdd.Location = new Point(panelBottom.Location.X + 10,btnAdd.Location.Y);
            btnRefresh.Location = new Point(panelBottom.Location.X + panelBottom.Width - 10 - btnRefresh.Width,btnRefresh.Location.Y);
        }
        private void QueryControl_SizeChanged(object sender,EventArgs e)
        {
            // tbLayout is not docked, so it is stretched to the control's size on every resize.
            tbLayout.Width = this.Width;
            tbLayout.Height = this.Height;
        }

        private void Tree_KeyDown(object sender,KeyEventArgs e)
        {
            TreeNode node = _treeView.SelectedNode;
            if (e.KeyCode == Keys.Enter)
            {
                if (node == null)
                {
                    return;
                }
                // Enter on a root only expands it, so roots are never reported through the
                // callback from the keyboard.
                if (node.Parent == null)
                {
                    node.Expand();
                    return;
                }
                CallBack();
            }
        }
        private void Tree_MouseDoubleClick(object sender,MouseEventArgs e)
        {
            // Unlike Enter, a double click reports whatever node is selected, roots included.
            CallBack();
        }
        private void CallBack()
        {
            // Nothing is reported when no node is selected.
            var _node = _treeView.SelectedNode;
            if (_node != null)
            {
                SelectCallBack?.Invoke(new DistinctKeyValue()
                {
                    Id = _node.Name,
                    Text = _node.Text
                });
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The table's first row takes the remaining height for the tree, and a 47-pixel row holds
        /// the buttons. Add starts hidden, so only Refresh shows until a caller makes Add visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Label();
            this.tbLayout = new System.Windows.Forms.TableLayoutPanel();
            this._treeView = new System.Windows.Forms.TreeView();
            this.panelBottom.SuspendLayout();
            this.tbLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Controls.Add(this.btnRefresh);
            this.panelBottom.Controls.Add(this.btnAdd);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0,419);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(259,47);
            this.panelBottom.TabIndex = 1;
            this.panelBottom.SizeChanged += new System.EventHandler(this.panelBottom_SizeChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(99,140,246);
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑",9F);
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(175,7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(68,31);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(99,140,246);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑",9F);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(11,7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(62,31);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tbLayout
            // 
            this.tbLayout.ColumnCount = 1;
            this.tbLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,100F));
            this.tbLayout.Controls.Add(this.panelBottom,0,1);
            this.tbLayout.Controls.Add(this._treeView,0,0);
            this.tbLayout.Location = new System.Drawing.Point(1,1);
            this.tbLayout.Margin = new System.Windows.Forms.Padding(1);
            this.tbLayout.Name = "tbLayout";
            this.tbLayout.RowCount = 2;
            this.tbLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,100F));
            this.tbLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,47F));
            this.tbLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,20F));
            this.tbLayout.Size = new System.Drawing.Size(259,466);
            this.tbLayout.TabIndex = 4;
            // 
            // _treeView
            // 
            this._treeView.BackColor = System.Drawing.Color.White;
            this._treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeView.Font = new System.Drawing.Font("微软雅黑",12F);
            this._treeView.ImageKey = "Tree.png";
            this._treeView.Location = new System.Drawing.Point(3,3);
            this._treeView.Name = "_treeView";
            this._treeView.Size = new System.Drawing.Size(253,413);
            this._treeView.TabIndex = 2;
            this._treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Tree_KeyDown);
            this._treeView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Tree_MouseDoubleClick);
            // 
            // UCTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tbLayout);
            this.Name = "UCTreeView";
            this.Size = new System.Drawing.Size(261,468);
            this.SizeChanged += new System.EventHandler(this.QueryControl_SizeChanged);
            this.panelBottom.ResumeLayout(false);
            this.tbLayout.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

// Stand-in for LidorSystems.IntegralUI, a commercial control that no package registry serves.
// A small working tree list: columns with headers (drag a header's right edge to resize), nodes
// with child nodes and sub-items, images from ImageList, and plain, Ctrl- and Shift-click
// selection. It holds only the members that the settings form and its designer use.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI
{
    public class ObjectEventArgs : EventArgs
    {
    }

    public class ObjectCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public delegate void ObjectCancelEventHandler(object sender, ObjectCancelEventArgs e);
}

namespace LidorSystems.IntegralUI.Lists
{
    public enum ColumnContentType
    {
        Text,
        Image
    }

    public class TreeListViewColumn
    {
        public string HeaderText = "";
        public string FooterText = "";
        public int Width = 100;
        public ColumnContentType ContentType = ColumnContentType.Text;
    }

    public class TreeListViewColumnCollection : List<TreeListViewColumn>
    {
        public void AddRange(object[] columns)
        {
            foreach (TreeListViewColumn column in columns)
            {
                Add(column);
            }
        }
    }

    public class TreeListViewSubItem
    {
        public TreeListViewSubItem()
        {
        }

        public TreeListViewSubItem(string text)
        {
            this.Text = text;
        }

        public string Text = "";
        public Image Image;
    }

    public class TreeListViewNodeCollection : Collection<TreeListViewNode>
    {
        private TreeListView owner;

        internal TreeListViewNodeCollection(TreeListView owner)
        {
            this.owner = owner;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (owner != null)
            {
                owner.ClearSelection();
            }
        }
    }

    public class TreeListViewNode
    {
        public TreeListViewNode()
        {
        }

        public TreeListViewNode(string text)
        {
            this.Text = text;
        }

        public string Text = "";
        public object Tag;
        public bool CanSelect = true;
        public int ImageIndex = -1;
        public int SelectedImageIndex = -1;
        public List<TreeListViewSubItem> SubItems = new List<TreeListViewSubItem>();
        public TreeListViewNodeCollection Nodes = new TreeListViewNodeCollection(null);
        internal bool expanded;

        public void Expand()
        {
            expanded = true;
        }
    }

    public class TreeListView : Control, ISupportInitialize
    {
        private List<TreeListViewNode> selected = new List<TreeListViewNode>();
        private TreeListViewNode selectedNode;
        // The node that a Shift-click extends from: the last one selected by a plain click.
        private TreeListViewNode anchor;
        // The column whose width a header drag changes, or -1.
        private int sizing = -1;

        public TreeListView()
        {
            this.Nodes = new TreeListViewNodeCollection(this);
            this.Columns = new TreeListViewColumnCollection();
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.BackColor = SystemColors.Window;
        }

        public event ObjectCancelEventHandler BeforeSelect;
        public event ObjectEventHandler AfterSelect;

        public TreeListViewColumnCollection Columns { get; private set; }
        public TreeListViewNodeCollection Nodes { get; private set; }
        public ImageList ImageList { get; set; }
        public SelectionMode SelectionMode { get; set; }
        /// <summary>
        /// Footer, UseTheme and each column's FooterText and ContentType are stored but never read
        /// by this stub's painting, whereas IntegralUI draws a footer row when Footer is set.
        /// </summary>
        public bool Footer { get; set; }
        public bool UseTheme { get; set; }
        public TreeListViewNode FocusedNode { get; set; }

        public TreeListViewNode[] SelectedNodes
        {
            get { return selected.ToArray(); }
        }

        /// <summary>
        /// Setting it selects that node alone, as a plain click does, and raises the events.
        /// </summary>
        public TreeListViewNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                anchor = value;
                Select(value, new List<TreeListViewNode> { value });
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// This does nothing in this stub, unlike IntegralUI, which holds back layout and painting
        /// until ResumeUpdate; here each change repaints as it happens.
        /// </summary>
        public void SuspendUpdate()
        {
        }

        public void ResumeUpdate()
        {
            Invalidate();
        }

        internal void ClearSelection()
        {
            selected.Clear();
            selectedNode = anchor = null;
            Invalidate();
        }

        private int RowHeight
        {
            get { return Math.Max(Font.Height, 16) + 4; }
        }

        /// <summary>
        /// The rows from top to bottom: each node with its level, children under expanded nodes.
        /// </summary>
        private List<KeyValuePair<TreeListViewNode, int>> Rows()
        {
            List<KeyValuePair<TreeListViewNode, int>> rows = new List<KeyValuePair<TreeListViewNode, int>>();
            AddRows(rows, Nodes, 0);
            return rows;
        }

        private static void AddRows(List<KeyValuePair<TreeListViewNode, int>> rows, IList<TreeListViewNode> nodes, int level)
        {
            foreach (TreeListViewNode node in nodes)
            {
                rows.Add(new KeyValuePair<TreeListViewNode, int>(node, level));
                if (node.expanded)
                {
                    AddRows(rows, node.Nodes, level + 1);
                }
            }
        }

        private void Select(TreeListViewNode node, List<TreeListViewNode> nodes)
        {
            ObjectCancelEventArgs before = new ObjectCancelEventArgs();
            if (BeforeSelect != null)
            {
                BeforeSelect(this, before);
            }
            if (before.Cancel)
            {
                return;
            }
            selected = nodes;
            selectedNode = FocusedNode = node;
            Invalidate();
            if (AfterSelect != null)
            {
                AfterSelect(this, new ObjectEventArgs());
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int right = 0;
            for (int i = 0; i < Columns.Count; i++)
            {
                right += Columns[i].Width;
                if (e.Y < RowHeight && Math.Abs(e.X - right) <= 3)
                {
                    sizing = i;
                    return;
                }
            }
            List<KeyValuePair<TreeListViewNode, int>> rows = Rows();
            int row = e.Y / RowHeight - 1;
            if (e.Button != MouseButtons.Left || row < 0 || row >= rows.Count || !rows[row].Key.CanSelect)
            {
                return;
            }
            TreeListViewNode node = rows[row].Key;
            Keys keys = Control.ModifierKeys;
            List<TreeListViewNode> nodes = new List<TreeListViewNode> { node };
            if (SelectionMode == SelectionMode.MultiExtended && keys == Keys.Control)
            {
                nodes = new List<TreeListViewNode>(selected);
                if (!nodes.Remove(node))
                {
                    nodes.Add(node);
                }
            }
            else if (SelectionMode == SelectionMode.MultiExtended && keys == Keys.Shift && anchor != null)
            {
                int from = rows.FindIndex(r => r.Key == anchor);
                nodes.Clear();
                for (int i = Math.Min(from, row); i <= Math.Max(from, row); i++)
                {
                    if (rows[i].Key.CanSelect)
                    {
                        nodes.Add(rows[i].Key);
                    }
                }
            }
            else
            {
                anchor = node;
            }
            Select(node, nodes);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (sizing >= 0)
            {
                int left = 0;
                for (int i = 0; i < sizing; i++)
                {
                    left += Columns[i].Width;
                }
                Columns[sizing].Width = Math.Max(e.X - left, 8);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            sizing = -1;
        }

        /// <summary>
        /// No scroll bars are drawn here, so rows and columns past the control's edges cannot be
        /// reached, unlike IntegralUI's TreeListView, which scrolls.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int h = RowHeight;
            int x = 0;
            foreach (TreeListViewColumn column in Columns)
            {
                Rectangle cell = new Rectangle(x, 0, column.Width, h);
                g.FillRectangle(SystemBrushes.Control, cell);
                g.DrawRectangle(SystemPens.ControlDark, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
                TextRenderer.DrawText(g, column.HeaderText, Font, cell, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                x += column.Width;
            }
            int y = h;
            foreach (KeyValuePair<TreeListViewNode, int> row in Rows())
            {
                TreeListViewNode node = row.Key;
                bool isSelected = selected.Contains(node);
                if (isSelected)
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, Math.Max(x, Width), h);
                }
                Color color = isSelected ? SystemColors.HighlightText : ForeColor;
                x = 0;
                for (int i = 0; i < Columns.Count; i++)
                {
                    Rectangle cell = new Rectangle(x, y, Columns[i].Width, h);
                    x += Columns[i].Width;
                    string text = (i < node.SubItems.Count) ? node.SubItems[i].Text : (i == 0 ? node.Text : "");
                    Image image = (i < node.SubItems.Count) ? node.SubItems[i].Image : null;
                    if (i == 0)
                    {
                        cell.X += row.Value * 16;
                        cell.Width -= row.Value * 16;
                        int index = isSelected ? node.SelectedImageIndex : node.ImageIndex;
                        if (ImageList != null && index >= 0 && index < ImageList.Images.Count)
                        {
                            image = ImageList.Images[index];
                        }
                    }
                    if (image != null)
                    {
                        g.DrawImage(image, cell.X + 2, y + (h - 16) / 2, 16, 16);
                        cell.X += 20;
                        cell.Width -= 20;
                    }
                    TextRenderer.DrawText(g, text, Font, cell, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                y += h;
            }
        }
    }
}

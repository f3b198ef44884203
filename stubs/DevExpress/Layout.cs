// Stand-in for DevExpress (namespaces DevExpress.XtraLayout, DevExpress.XtraLayout.Utils): a
// LayoutControl that places each LayoutControlItem's control at the item's Location/Size inside
// its groups; a group with a caption draws it, and a collapsed group (Expanded = false) hides its
// content and the items below it move up. Written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Padding(int all) : this(all, all, all, all)
        {
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private Point location;
        private Size size;
        private string text = "";
        private bool textVisible = true;

        internal LayoutControlGroup ParentGroup { get; set; }

        public string Name { get; set; } = "";
        public string CustomizationFormText { get; set; } = "";
        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; } = new DevExpress.XtraLayout.Utils.Padding(5);
        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }

        public Point Location
        {
            get { return location; }
            set { location = value; Relayout(); }
        }

        public Size Size
        {
            get { return size; }
            set { size = value; Relayout(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; Relayout(); }
        }

        public bool TextVisible
        {
            get { return textVisible; }
            set { textVisible = value; Relayout(); }
        }

        internal LayoutControl Owner
        {
            get
            {
                BaseLayoutItem i = this;
                while (i.ParentGroup != null) i = i.ParentGroup;
                LayoutControlGroup root = i as LayoutControlGroup;
                return root == null ? null : root.OwnerControl;
            }
        }

        protected void Relayout()
        {
            LayoutControl owner = Owner;
            if (owner != null) owner.PerformLayout();
        }

        // Height taken when shown (a collapsed group keeps only its caption).
        internal virtual int ShownHeight
        {
            get { return size.Height; }
        }

        internal virtual void Place(Point origin, bool shown, LayoutControl owner)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        private Control control;

        public Control Control
        {
            get { return control; }
            set { control = value; Relayout(); }
        }

        /// <summary>
        /// Stored only: Place in this stub never reads MaxSize, MinSize or SizeConstraintsType, so
        /// an item keeps exactly its Size, whereas DevExpress holds a Custom-constrained item
        /// within these bounds when it lays out.
        /// </summary>
        public Size MaxSize { get; set; }
        public Size MinSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        internal Rectangle TextBounds { get; private set; }

        internal override void Place(Point origin, bool shown, LayoutControl owner)
        {
            TextBounds = Rectangle.Empty;
            if (control == null) return;
            control.Visible = shown;
            if (!shown) return;
            Rectangle r = new Rectangle(origin.X + Location.X + Padding.Left, origin.Y + Location.Y + Padding.Top,
                Size.Width - Padding.Left - Padding.Right, Size.Height - Padding.Top - Padding.Bottom);
            if (TextVisible && Text.Length > 0)
            {
                int w = TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, owner.Font).Width;
                TextBounds = new Rectangle(r.X, r.Y, w, r.Height);
                r = new Rectangle(r.X + w + TextToControlDistance, r.Y, Math.Max(r.Width - w - TextToControlDistance, 0), r.Height);
            }
            control.Bounds = r;
        }
    }

    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        private readonly LayoutControlGroup group;

        internal LayoutGroupItemCollection(LayoutControlGroup group)
        {
            this.group = group;
        }

        public new void Add(BaseLayoutItem item)
        {
            base.Add(item);
            item.ParentGroup = group;
        }

        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (BaseLayoutItem item in items)
            {
                Add(item);
            }
        }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        internal const int CaptionHeight = 22;
        private bool expanded = true;

        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        public LayoutGroupItemCollection Items { get; }
        public bool AllowCustomizeChildren { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        /// <summary>
        /// Stored only: OnPaint in this stub draws the expand mark on every captioned group
        /// whatever this is set to, and there is no mouse handling, so a click never changes
        /// Expanded; in DevExpress the button shows only when this is true, and clicking it
        /// collapses or expands the group.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }

        internal LayoutControl OwnerControl { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Relayout(); }
        }

        internal bool HasCaption
        {
            get { return TextVisible && GroupBordersVisible && ParentGroup != null; }
        }

        internal override int ShownHeight
        {
            get { return expanded ? Size.Height : CaptionHeight + 2; }
        }

        internal Rectangle CaptionBounds;

        internal override void Place(Point origin, bool shown, LayoutControl owner)
        {
            Rectangle me = new Rectangle(origin.X + Location.X, origin.Y + Location.Y, Size.Width, ShownHeight);
            CaptionBounds = shown && HasCaption ? new Rectangle(me.X, me.Y, me.Width, CaptionHeight) : Rectangle.Empty;
            Point inner = HasCaption ? new Point(me.X + 1, me.Y + CaptionHeight) : new Point(me.X, me.Y);
            if (ParentGroup == null)
            {
                inner = new Point(me.X + Padding.Left, me.Y + Padding.Top);
            }
            bool childrenShown = shown && expanded;
            // Items below a collapsed group move up by the height it gave away.
            List<BaseLayoutItem> sorted = new List<BaseLayoutItem>(Items);
            sorted.Sort((a, b) => a.Location.Y.CompareTo(b.Location.Y));
            foreach (BaseLayoutItem item in sorted)
            {
                int shift = 0;
                foreach (BaseLayoutItem other in sorted)
                {
                    if (other != item && other.Location.Y + other.Size.Height <= item.Location.Y)
                    {
                        shift += other.Size.Height - other.ShownHeight;
                    }
                }
                item.Place(new Point(inner.X, inner.Y - shift), childrenShown, owner);
            }
        }

        internal void Collect(List<LayoutControlGroup> groups)
        {
            groups.Add(this);
            foreach (BaseLayoutItem item in Items)
            {
                LayoutControlGroup g = item as LayoutControlGroup;
                if (g != null) g.Collect(groups);
            }
        }
    }

    public class LayoutControl : Control, ISupportInitialize, IStyleController
    {
        private LayoutControlGroup root;
        private bool initializing;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (root != null) root.OwnerControl = this;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initializing || root == null) return;
            // The root is laid out from its stored Location and Size, and the control's own size
            // is never read, so resizing the LayoutControl moves or stretches nothing here;
            // DevExpress instead sizes the root group to the control's client area and stretches
            // the items to fill it.
            root.Place(Point.Empty, true, this);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            List<LayoutControlGroup> groups = new List<LayoutControlGroup>();
            root.Collect(groups);
            foreach (LayoutControlGroup g in groups)
            {
                Rectangle c = g.CaptionBounds;
                if (c.IsEmpty) continue;
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, c);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, c.X, c.Y, c.Width - 1, c.Height - 1);
                string mark = g.Expanded ? "▾ " : "▸ ";
                TextRenderer.DrawText(e.Graphics, mark + g.Text, Font, new Rectangle(c.X + 4, c.Y, c.Width - 8, c.Height),
                    SystemColors.ControlText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            DrawItemTexts(e.Graphics, root);
        }

        private void DrawItemTexts(Graphics g, LayoutControlGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                LayoutControlItem li = item as LayoutControlItem;
                if (li != null && !li.TextBounds.IsEmpty)
                {
                    TextRenderer.DrawText(g, li.Text, Font, li.TextBounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                }
                LayoutControlGroup sub = item as LayoutControlGroup;
                if (sub != null && sub.Expanded) DrawItemTexts(g, sub);
            }
        }
    }
}

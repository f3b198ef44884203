// Stand-in for DevExpress (namespace DevExpress.XtraBars): a BarManager that shows its bars as WinForms
// ToolStrips on its Form, bar items (BarButtonItem, BarLargeButtonItem) with Caption, Visibility,
// Enabled, ImageIndex and ItemClick, drop-down buttons, and PopupMenu shown as a ContextMenuStrip.
// Written from the project's callers (the screens and the toolbar base form).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Only Always and Never exist in this stub, while DevExpress BarItemVisibility also has
    /// OnlyInCustomizing and OnlyInRuntime.
    /// </summary>
    public enum BarItemVisibility { Always, Never }

    /// <summary>
    /// Only Default and DropDown exist in this stub, while DevExpress BarButtonStyle also has Check
    /// and CheckDropDown.
    /// </summary>
    public enum BarButtonStyle { Default, DropDown }

    /// <summary>
    /// Only None and Top exist in this stub, while DevExpress BarDockStyle also has Left, Right,
    /// Bottom and Standalone.
    /// </summary>
    public enum BarDockStyle { None, Top }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    // An item placed on a bar or in a popup menu.
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    // How the designer lists the items of a bar or menu.
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        internal Action Changed;

        public void AddRange(LinkPersistInfo[] links)
        {
            base.AddRange(links);
            Changed?.Invoke();
        }

    }

    public class BarItem : Component
    {
        private string caption = "";
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private bool enabled = true;
        private int imageIndex = -1;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; } = "";
        public BarManager Manager { get; internal set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateViews(); }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; UpdateViews(); }
        }

        public event ItemClickEventHandler ItemClick;

        // Clicks the item as a user does on the toolbar or in a menu.
        public void PerformClick()
        {
            if (!enabled || visibility == BarItemVisibility.Never) return;
            // Link is a new BarItemLink made for each click, holding only the item, not the link
            // on the bar or menu that was clicked as in DevExpress.
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, new BarItemLink(this)));
        }

        internal virtual void UpdateViews()
        {
            foreach (ToolStripItem v in Views)
            {
                v.Text = caption;
                v.Visible = visibility != BarItemVisibility.Never;
                v.Enabled = enabled;
                // Through the owner's image list, so images loaded later still show.
                v.ImageIndex = imageIndex;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        private BarButtonStyle buttonStyle;
        private PopupMenu dropDownControl;

        public BarButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; Manager?.RefreshBars(); }
        }

        public PopupMenu DropDownControl
        {
            get { return dropDownControl; }
            set { dropDownControl = value; Manager?.RefreshBars(); }
        }

    }

    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public class BarItems : List<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public new void Add(BarItem item)
        {
            if (Contains(item)) return;
            base.Add(item);
            item.Manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }
    }

    public class BarOptions
    {
        public bool UseWholeRow { get; set; }
    }

    // A toolbar: its items in order (LinksPersistInfo).
    public class Bar : Component
    {
        private string text = "";

        public Bar()
        {
            LinksPersistInfo.Changed = delegate { Manager?.RefreshBars(); };
        }

        public string BarName { get; set; } = "";
        /// <summary>
        /// DockCol, DockRow, DockStyle and OptionsBar are stored but never read in this stub.
        /// RefreshBars docks every bar, even one with DockStyle None, as a ToolStrip at the top of
        /// the form or of the last top-docked BarDockControl. DevExpress places bars by these
        /// settings.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; internal set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        internal ToolStrip Strip;
    }

    public class Bars : List<Bar>
    {
        private readonly BarManager manager;

        internal Bars(BarManager manager)
        {
            this.manager = manager;
        }

        public new void Add(Bar bar)
        {
            if (Contains(bar)) return;
            base.Add(bar);
            bar.Manager = manager;
            manager.RefreshBars();
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
            }
        }
    }

    // The place at a form's edge where bars dock.
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : List<BarDockControl>
    {
        public void AddRange(BarDockControl[] controls)
        {
            base.AddRange(controls);
        }
    }

    // Owns the bars and items of a form and shows each bar as a ToolStrip at the top of the Form.
    public class BarManager : Component, ISupportInitialize
    {
        private Control form;
        private bool initializing;

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarItems(this);
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Bars Bars { get; }
        public BarItems Items { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }

        public Control Form
        {
            get { return form; }
            set
            {
                if (form != null) form.ControlAdded -= Form_ControlAdded;
                form = value;
                if (form != null) form.ControlAdded += Form_ControlAdded;
                RefreshBars();
            }
        }

        // Controls added to the form later (a derived form's) must not dock above the bars.
        private void Form_ControlAdded(object sender, ControlEventArgs e)
        {
            foreach (Bar bar in Bars)
            {
                Control host = bar.Strip == null ? null : bar.Strip.Parent;
                if (host != null && host.Parent == form && e.Control != host)
                {
                    form.Controls.SetChildIndex(host, form.Controls.Count - 1);
                }
                else if (host == form && e.Control != bar.Strip)
                {
                    form.Controls.SetChildIndex(bar.Strip, form.Controls.Count - 1);
                }
            }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            RefreshBars();
        }

        // Rebuilds the ToolStrips from the bars and their items.
        internal void RefreshBars()
        {
            if (initializing || form == null) return;
            foreach (Bar bar in Bars)
            {
                if (bar.Strip == null)
                {
                    bar.Strip = new ToolStrip();
                    bar.Strip.Name = string.IsNullOrEmpty(bar.BarName) ? "bar" : bar.BarName;
                    bar.Strip.GripStyle = ToolStripGripStyle.Hidden;
                    bar.Strip.Dock = DockStyle.Top;
                    bar.Strip.ImageScalingSize = new Size(24, 24);
                    // Every item on the strip takes its image from LargeImages when set, else from
                    // Images, and only when that object is an ImageList. Items without
                    // ImageScaling None are scaled to 24 by 24 pixels. DevExpress gives small
                    // items Images and large items LargeImages, and also accepts its own image
                    // collections.
                    bar.Strip.ImageList = (LargeImages ?? Images) as ImageList;
                    Control host = form;
                    foreach (BarDockControl d in DockControls)
                    {
                        if (d.Dock == System.Windows.Forms.DockStyle.Top) host = d;
                    }
                    host.Controls.Add(bar.Strip);
                    if (host is BarDockControl)
                    {
                        bar.Strip.SizeChanged += delegate { host.Height = bar.Strip.Height; };
                        host.Height = bar.Strip.Height;
                    }
                }
                foreach (ToolStripItem old in bar.Strip.Items)
                {
                    foreach (BarItem item in Items)
                    {
                        item.Views.Remove(old);
                    }
                }
                bar.Strip.Items.Clear();
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    if (link.Item == null) continue;
                    if (link.Item.Manager == null) link.Item.Manager = this;
                    bar.Strip.Items.Add(MakeToolStripItem(link.Item));
                }
            }
        }

        private ToolStripItem MakeToolStripItem(BarItem item)
        {
            ToolStripItem v;
            BarButtonItem button = item as BarButtonItem;
            if (button != null && button.ButtonStyle == BarButtonStyle.DropDown && button.DropDownControl != null)
            {
                ToolStripSplitButton split = new ToolStripSplitButton();
                PopupMenu menu = button.DropDownControl;
                split.ButtonClick += delegate { item.PerformClick(); };
                split.DropDownOpening += delegate { menu.FillItems(split.DropDownItems); };
                split.DropDownItems.Add(new ToolStripMenuItem(""));
                v = split;
            }
            else
            {
                ToolStripButton b = new ToolStripButton();
                b.Click += delegate { item.PerformClick(); };
                v = b;
            }
            v.Name = item.Name;
            if (item is BarLargeButtonItem)
            {
                v.TextImageRelation = TextImageRelation.ImageAboveText;
                v.ImageScaling = ToolStripItemImageScaling.None;
            }
            else
            {
                v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            }
            item.Views.Add(v);
            item.UpdateViews();
            return v;
        }
    }

    // A menu of bar items, shown at a screen point (ShowPopup) or from a drop-down button.
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip strip;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public string Name { get; set; } = "";
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal void FillItems(ToolStripItemCollection target)
        {
            foreach (ToolStripItem old in target)
            {
                foreach (LinkPersistInfo link in LinksPersistInfo)
                {
                    if (link.Item != null) link.Item.Views.Remove(old);
                }
            }
            target.Clear();
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                BarItem item = link.Item;
                if (item == null) continue;
                if (item.Manager == null) item.Manager = Manager;
                ToolStripMenuItem mi = new ToolStripMenuItem(item.Caption);
                mi.Name = item.Name;
                mi.Click += delegate { item.PerformClick(); };
                item.Views.Add(mi);
                item.UpdateViews();
                target.Add(mi);
            }
        }

        public void ShowPopup(Point screenPoint)
        {
            if (strip == null) strip = new ContextMenuStrip();
            strip.ImageList = Manager == null ? null : Manager.Images as ImageList;
            FillItems(strip.Items);
            strip.Show(screenPoint);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && strip != null)
            {
                strip.Dispose();
                strip = null;
            }
            base.Dispose(disposing);
        }
    }
}

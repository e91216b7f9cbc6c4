// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }

    public enum RibbonControlStyle { Default, Office2010 }

    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }

    public delegate void RibbonPageGroupEventHandler(object sender, RibbonPageGroupEventArgs e);

    public class RibbonPageGroupEventArgs : EventArgs
    {
        internal RibbonPageGroupEventArgs()
        {
        }
    }

    // Docks at the top and sizes its own height: a 20 px strip of page headers (unless hidden; always
    // while minimized) and 93 px of groups (unless minimized). Each shown group is a panel of controls.
    public class RibbonControl : Control, ISupportInitialize
    {
        internal const int StripHeight = 20, GroupsHeight = 93;
        private RibbonPage selectedPage;
        private bool minimized;
        private ShowPageHeadersMode showPageHeadersMode;
        private readonly List<RibbonPageGroup> shownGroups = new List<RibbonPageGroup>();
        private readonly KeyFilter keyFilter;

        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            ViewInfo = new RibbonViewInfo(new RibbonPanelViewInfo(shownGroups));
            keyFilter = new KeyFilter(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            Dock = DockStyle.Top;
            UserLookAndFeel.Default.StyleChanged += OnStyleChanged;
            Relayout();
        }

        public RibbonPageCollection Pages { get; }
        public RibbonPage SelectedPage { get { return selectedPage; } set { selectedPage = value; Relayout(); } }
        public BarManager Manager { get; } = new BarManager();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public int MaxItemId { get; set; }
        /// <summary>
        /// These three are only stored here: this stub draws no application button or quick access
        /// toolbar. In DevExpress they change the ribbon's look and whether those parts show.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public RibbonViewInfo ViewInfo { get; }
        public event EventHandler MinimizedChanged;

        public ShowPageHeadersMode ShowPageHeadersMode
        {
            get { return showPageHeadersMode; }
            set { showPageHeadersMode = value; Relayout(); }
        }

        public bool Minimized
        {
            get { return minimized; }
            set
            {
                if (minimized == value)
                    return;
                minimized = value;
                Relayout();
                MinimizedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub; the DevExpress ribbon uses the pair to
        /// defer its initialization until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int Strip => minimized || showPageHeadersMode != ShowPageHeadersMode.Hide ? StripHeight : 0;

        // Shows the selected page's visible groups left to right, hides all the others.
        internal void Relayout()
        {
            bool dark = UserLookAndFeel.Default.IsDark;
            BackColor = dark ? Color.FromArgb(45, 45, 48) : Color.FromArgb(246, 246, 246);
            ForeColor = dark ? Color.White : Color.Black;
            shownGroups.Clear();
            int x = 2;
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    bool show = page == selectedPage && !minimized && group.Visible;
                    if (show)
                    {
                        x += group.Layout(this, x, Strip) + 3;
                        shownGroups.Add(group);
                    }
                    if (group.Panel != null)
                        group.Panel.Visible = show;
                }
            }
            Height = Strip + (minimized ? 0 : GroupsHeight);
            Invalidate();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, Strip + (minimized ? 0 : GroupsHeight), specified);
        }

        private Rectangle[] PageHeaders()
        {
            Rectangle[] headers = new Rectangle[Strip == 0 ? 0 : Pages.Count];
            int x = 4;
            for (int i = 0; i < headers.Length; i++)
            {
                int width = TextRenderer.MeasureText(Pages[i].Text, Font).Width + 16;
                headers[i] = new Rectangle(x, 0, width, StripHeight);
                x += width;
            }
            return headers;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle[] headers = PageHeaders();
            bool dark = UserLookAndFeel.Default.IsDark;
            using (Brush strip = new SolidBrush(dark ? Color.FromArgb(30, 30, 30) : Color.FromArgb(225, 225, 225)))
            using (Brush back = new SolidBrush(BackColor))
            using (Pen line = new Pen(dark ? Color.FromArgb(90, 90, 90) : Color.FromArgb(190, 190, 190)))
            {
                e.Graphics.FillRectangle(strip, 0, 0, Width, Strip);
                for (int i = 0; i < headers.Length; i++)
                {
                    if (Pages[i] == selectedPage)
                        e.Graphics.FillRectangle(back, headers[i]);
                    TextRenderer.DrawText(e.Graphics, Pages[i].Text, Font, headers[i], ForeColor);
                }
                foreach (RibbonPageGroup group in shownGroups)
                    e.Graphics.DrawLine(line, group.Panel.Right + 1, Strip + 4, group.Panel.Right + 1, Height - 6);
                e.Graphics.DrawLine(line, 0, Height - 1, Width, Height - 1);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle[] headers = PageHeaders();
            for (int i = 0; i < headers.Length; i++)
                if (headers[i].Contains(e.Location) && Pages[i] != selectedPage)
                    SelectedPage = Pages[i];
            base.OnMouseDown(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Array.Exists(PageHeaders(), header => header.Contains(e.Location)))
                Minimized = !minimized;
            base.OnMouseDoubleClick(e);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(keyFilter);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(keyFilter);
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UserLookAndFeel.Default.StyleChanged -= OnStyleChanged;
            base.Dispose(disposing);
        }

        private void OnStyleChanged(object sender, EventArgs e)
        {
            Relayout();
        }

        // Ctrl+F1 anywhere in the ribbon's window toggles Minimized.
        private class KeyFilter : IMessageFilter
        {
            private readonly RibbonControl ribbon;

            public KeyFilter(RibbonControl ribbon)
            {
                this.ribbon = ribbon;
            }

            public bool PreFilterMessage(ref Message m)
            {
                const int WM_KEYDOWN = 0x100;
                if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.F1 || ModifierKeys != Keys.Control || !ribbon.Visible)
                    return false;
                Control target = FromHandle(m.HWnd);
                if (target == null || Root(target) != Root(ribbon))
                    return false;
                ribbon.Minimized = !ribbon.Minimized;
                return true;
            }

            private static Control Root(Control control)
            {
                while (control.Parent != null)
                    control = control.Parent;
                return control;
            }
        }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
        private readonly RibbonControl ribbon;

        internal RibbonPageCollection(RibbonControl ribbon)
        {
            this.ribbon = ribbon;
        }

        protected override void InsertItem(int index, RibbonPage page)
        {
            page.Ribbon = ribbon;
            base.InsertItem(index, page);
            if (ribbon.SelectedPage == null)
                ribbon.SelectedPage = page;
            ribbon.Relayout();
        }
    }

    public class RibbonPage
    {
        private string text = "";
        internal RibbonControl Ribbon;

        public RibbonPage()
        {
            Groups = new RibbonPageGroupCollection(this);
        }

        public string Text { get { return text; } set { text = value ?? ""; Ribbon?.Invalidate(); } }
        public RibbonPageGroupCollection Groups { get; }
    }

    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        private readonly RibbonPage page;

        internal RibbonPageGroupCollection(RibbonPage page)
        {
            this.page = page;
        }

        public void AddRange(IEnumerable<RibbonPageGroup> groups)
        {
            foreach (RibbonPageGroup group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, RibbonPageGroup group)
        {
            group.Page = page;
            base.InsertItem(index, group);
            page.Ribbon?.Relayout();
        }
    }

    public class RibbonPageGroup
    {
        private string text = "";
        private bool visible = true;
        private RibbonPageGroupEventHandler captionButtonClick;
        private Label caption;
        private Button captionButton;
        internal RibbonPage Page;
        internal Panel Panel;

        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection(this);
        }

        public RibbonPageGroup(string text) : this()
        {
            Text = text;
        }

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; }

        public event RibbonPageGroupEventHandler CaptionButtonClick
        {
            add { captionButtonClick += value; Changed(); }
            remove { captionButtonClick -= value; Changed(); }
        }

        internal void Changed()
        {
            Page?.Ribbon?.Relayout();
        }

        // Places the visible links in columns of up to three rows, the caption (and its button) below;
        // returns the group's width.
        internal int Layout(RibbonControl ribbon, int left, int top)
        {
            if (Panel == null)
            {
                Panel = new Panel();
                caption = new Label { TextAlign = ContentAlignment.MiddleCenter };
                captionButton = new Button { FlatStyle = FlatStyle.Flat, Image = new Bitmap(8, 8) };
                using (Graphics g = Graphics.FromImage(captionButton.Image))
                    g.DrawLines(Pens.Gray, new[] { new Point(1, 1), new Point(6, 6), new Point(6, 2), new Point(6, 6), new Point(2, 6) });
                captionButton.FlatAppearance.BorderColor = Color.Gray;
                captionButton.Click += (s, e) => captionButtonClick?.Invoke(this, new RibbonPageGroupEventArgs());
                Panel.Controls.Add(captionButton);
                Panel.Controls.Add(caption);
                ribbon.Controls.Add(Panel);
            }
            int x = 4, y = 3, columnWidth = 0;
            foreach (BarItemLink link in ItemLinks)
            {
                if (link.Control == null)
                {
                    link.Control = link.Item.CreateControl(link);
                    Panel.Controls.Add(link.Control);
                }
                link.Control.Visible = link.Visible;
                if (!link.Visible)
                    continue;
                link.Item.UpdateControl(link);
                if (y > 3 && y + link.Control.Height > 72)
                {
                    x += columnWidth + 4;
                    y = 3;
                    columnWidth = 0;
                }
                link.Control.Location = new Point(x, y);
                y += link.Control.Height + 1;
                columnWidth = Math.Max(columnWidth, link.Control.Width);
            }
            bool hasButton = captionButtonClick != null;
            int width = Math.Max(x + columnWidth + 4, TextRenderer.MeasureText(text, ribbon.Font).Width + (hasButton ? 40 : 12));
            Panel.SetBounds(left, top, width, RibbonControl.GroupsHeight - 1);
            caption.SetBounds(0, 73, width, 18);
            caption.Text = text;
            captionButton.SetBounds(width - 18, 74, 16, 16);
            captionButton.Visible = hasButton;
            return width;
        }
    }

    /// <summary>
    /// Only enumeration, Add and Remove are offered here; the DevExpress collection also has Count
    /// and an indexer.
    /// </summary>
    public class RibbonPageGroupItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();

        internal RibbonPageGroupItemLinkCollection(RibbonPageGroup group)
        {
            PageGroup = group;
        }

        public RibbonPageGroup PageGroup { get; }

        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = item.CreateLink(this);
            item.links.Add(link);
            links.Add(link);
            PageGroup.Changed();
            return link;
        }

        public void Remove(BarItem item)
        {
            foreach (BarItemLink link in links.FindAll(l => l.Item == item))
            {
                links.Remove(link);
                item.links.Remove(link);
                link.Control?.Dispose();
            }
            PageGroup.Changed();
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class RibbonViewInfo
    {
        internal RibbonViewInfo(RibbonPanelViewInfo panel)
        {
            Panel = panel;
        }

        public RibbonPanelViewInfo Panel { get; }
    }

    // Groups: the groups the ribbon shows now.
    public class RibbonPanelViewInfo
    {
        internal RibbonPanelViewInfo(IList<RibbonPageGroup> groups)
        {
            Groups = groups;
        }

        public IList<RibbonPageGroup> Groups { get; }
    }
}

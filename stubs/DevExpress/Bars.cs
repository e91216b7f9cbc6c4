// Stand-in for DevExpress (see README): written from this project's callers, not DevExpress's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Empty here; in DevExpress, BarManager owns the bars and their items.
    /// </summary>
    public class BarManager
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    // An item is shown once per link; in a ribbon group a link is a real WinForms control.
    public class BarItem
    {
        private string caption = "";
        private Image glyph;
        private bool enabled = true;
        internal readonly List<BarItemLink> links = new List<BarItemLink>();

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public Image Glyph { get { return glyph; } set { glyph = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public IReadOnlyList<BarItemLink> Links => links;
        public event ItemClickEventHandler ItemClick;

        internal void OnItemClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }

        internal void Changed()
        {
            foreach (BarItemLink link in links)
                link.Changed();
        }

        internal virtual BarItemLink CreateLink(object owner)
        {
            return new BarItemLink(this, owner);
        }

        // Plain items (buttons) are buttons with their glyph and caption.
        internal virtual Control CreateControl(BarItemLink link)
        {
            Button button = new Button { FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageBeforeText, Height = 22 };
            button.FlatAppearance.BorderColor = Color.Gray;
            button.Click += (s, e) => OnItemClick(link);
            return button;
        }

        internal virtual void UpdateControl(BarItemLink link)
        {
            Control button = link.Control;
            ((Button)button).Image = glyph;
            button.Text = caption;
            button.Enabled = enabled;
            button.Width = TextRenderer.MeasureText(caption, button.Font).Width + (glyph == null ? 14 : glyph.Width + 18);
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override BarItemLink CreateLink(object owner)
        {
            return new BarButtonItemLink(this, owner);
        }
    }

    public class BarCheckItem : BarItem
    {
        /// <summary>
        /// The manager is ignored here, whereas the DevExpress constructor adds the item to that
        /// manager.
        /// </summary>
        public BarCheckItem(BarManager manager)
        {
        }

        /// <summary>
        /// A plain value here: clicking the item in a menu does not toggle it, as it does for a
        /// DevExpress check item.
        /// </summary>
        public bool Checked { get; set; }
    }

    // Shown as a caption and a text box, or as a check box for a RepositoryItemCheckEdit.
    public class BarEditItem : BarItem
    {
        private RepositoryItem edit;
        private int editWidth = 100;
        private object editValue;

        public RepositoryItem Edit
        {
            get { return edit; }
            set
            {
                edit = value;
                foreach (BarItemLink link in links)
                {
                    link.Control?.Dispose();
                    link.Control = null;
                }
                Changed();
            }
        }

        public int EditWidth { get { return editWidth; } set { editWidth = value; Changed(); } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                foreach (BarItemLink link in links)
                    if (link.Control != null)
                        UpdateControl(link);
            }
        }

        internal override BarItemLink CreateLink(object owner)
        {
            return new BarEditItemLink(this, owner);
        }

        internal override Control CreateControl(BarItemLink link)
        {
            BarEditItemLink editLink = (BarEditItemLink)link;
            if (edit is RepositoryItemCheckEdit)
            {
                CheckBox check = new CheckBox { Height = 22 };
                check.CheckedChanged += (s, e) => EditValue = check.Checked;
                return editLink.Editor = check;
            }
            TextBox text = new TextBox();
            text.TextChanged += (s, e) => EditValue = text.Text;
            Panel panel = new Panel { Height = 22 };
            panel.Controls.Add(new Label { AutoSize = true, Location = new Point(0, 4) });
            panel.Controls.Add(text);
            editLink.Editor = text;
            return panel;
        }

        internal override void UpdateControl(BarItemLink link)
        {
            Control editor = ((BarEditItemLink)link).Editor;
            editor.Enabled = Enabled;
            if (editor is CheckBox check)
            {
                check.Text = ((RepositoryItemCheckEdit)edit).Caption;
                check.Width = Math.Max(editWidth, TextRenderer.MeasureText(check.Text, check.Font).Width + 24);
                check.Checked = Convert.ToBoolean(editValue);
                return;
            }
            string text = Convert.ToString(editValue);
            if (editor.Text != text)
                editor.Text = text;
            Control label = link.Control.Controls[0];
            label.Text = Caption;
            int left = Caption == "" ? 0 : TextRenderer.MeasureText(Caption, label.Font).Width + 4;
            editor.SetBounds(left, 0, editWidth, 22);
            link.Control.Width = left + editWidth;
        }
    }

    // Shown as a list of the skins it was given by SkinHelper.InitSkinGallery; choosing one applies it.
    public class RibbonGalleryBarItem : BarItem
    {
        internal string[] SkinNames = new string[0];

        internal override Control CreateControl(BarItemLink link)
        {
            ListBox list = new ListBox { IntegralHeight = false, Size = new Size(170, 66) };
            list.SelectedIndexChanged += (s, e) =>
            {
                if (list.SelectedItem is string skin && skin != UserLookAndFeel.Default.ActiveSkinName)
                    UserLookAndFeel.Default.SetSkinStyle(skin);
            };
            return list;
        }

        internal override void UpdateControl(BarItemLink link)
        {
            ListBox list = (ListBox)link.Control;
            if (list.Items.Count != SkinNames.Length)
            {
                list.Items.Clear();
                list.Items.AddRange(SkinNames);
            }
            list.SelectedItem = UserLookAndFeel.Default.ActiveSkinName;
            list.Enabled = Enabled;
        }
    }

    public class BarItemLink
    {
        private bool visible = true;
        internal Control Control;

        internal BarItemLink(BarItem item, object owner)
        {
            Item = item;
            LinkedObject = owner;
        }

        public BarItem Item { get; }
        public string Caption => Item.Caption;
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool BeginGroup { get; set; }
        public object LinkedObject { get; }

        internal void Changed()
        {
            (LinkedObject as RibbonPageGroupItemLinkCollection)?.PageGroup.Changed();
        }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item, object owner) : base(item, owner)
        {
        }
    }

    public class BarEditItemLink : BarItemLink
    {
        internal Control Editor;

        internal BarEditItemLink(BarItem item, object owner) : base(item, owner)
        {
        }

        public void Focus()
        {
            Editor?.Focus();
        }

        /// <summary>
        /// Here this only focuses the editor; in DevExpress, ShowEditor opens the item's in-place
        /// editor.
        /// </summary>
        public void ShowEditor()
        {
            Editor?.Focus();
        }
    }

    // Shown as a context menu; Popup is raised just before.
    public class PopupMenu
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public RibbonControl Ribbon { get; set; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();
        public event EventHandler Popup;

        /// <summary>
        /// Does nothing here; in DevExpress, BeginUpdate and EndUpdate hold back the menu's updates
        /// between the two calls.
        /// </summary>
        public void BeginUpdate()
        {
        }

        public void EndUpdate()
        {
        }

        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = item.CreateLink(ItemLinks);
            item.links.Add(link);
            ItemLinks.Add(link);
            return link;
        }

        public void ShowPopup(Point point)
        {
            Popup?.Invoke(this, EventArgs.Empty);
            menu.Items.Clear();
            foreach (BarItemLink link in ItemLinks)
            {
                if (!link.Visible)
                    continue;
                if (link.BeginGroup && menu.Items.Count > 0)
                    menu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem menuItem = new ToolStripMenuItem(link.Caption, link.Item.Glyph);
                menuItem.Enabled = link.Item.Enabled;
                menuItem.Checked = (link.Item as BarCheckItem)?.Checked == true;
                menuItem.Click += (s, e) => link.Item.OnItemClick(link);
                menu.Items.Add(menuItem);
            }
            menu.Show(point);
        }
    }
}

// Stand-in for the DevExpress WinForms ribbon (DevExpress.XtraBars), a commercial package that no
// registry here serves. It holds only the members DipSwitchToolUi uses: the items linked to the
// quick access toolbar show in a strip across the top of the form, and a click raises ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    public class ImageUri
    {
        public string Uri { get; set; }
    }

    public class BarItem
    {
        // The button that shows this item in the toolbar strip; Caption and Glyph write through.
        internal readonly ToolStripButton Button = new ToolStripButton { TextImageRelation = TextImageRelation.ImageBeforeText };

        public BarItem()
        {
            Button.Click += (sender, e) =>
            {
                var handler = ItemClick;
                if (handler != null)
                    handler(this, new ItemClickEventArgs());
            };
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public ImageUri ImageUri { get; } = new ImageUri();

        public string Caption
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public Image Glyph
        {
            get { return Button.Image; }
            set { Button.Image = value; }
        }

        public event ItemClickEventHandler ItemClick;
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarItemLinkCollection
    {
        private readonly ToolStrip _strip;

        internal BarItemLinkCollection(ToolStrip strip)
        {
            _strip = strip;
        }

        // A page group's links have no strip: its page is never shown.
        public void Add(BarItem item)
        {
            if (_strip != null)
                _strip.Items.Add(item.Button);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle
    {
        TabletOffice
    }

    public enum ShowPageHeadersMode
    {
        Show
    }

    /// <summary>
    /// Setting Ribbon in this stub only stores the control, while in DevExpress a RibbonForm merges
    /// its ribbon into the form's title bar.
    /// </summary>
    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar(ToolStrip strip)
        {
            ItemLinks = new BarItemLinkCollection(strip);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }
        public bool ShowCustomizeItem { get; set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip _strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };

        public RibbonControl()
        {
            Controls.Add(_strip);
            Toolbar = new RibbonQuickAccessToolbar(_strip);
        }

        public BarItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        /// <summary>
        /// RibbonStyle, ShowExpandCollapseButton, ShowPageHeadersMode and ShowToolbarCustomizeItem
        /// are only stored in this stub, while DevExpress changes the ribbon's look by them.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public Utils.DefaultBoolean ShowExpandCollapseButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbar Toolbar { get; private set; }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    public class RibbonPage
    {
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    public class RibbonPageGroup
    {
        public bool AllowTextClipping { get; set; }
        /// <summary>
        /// This stub drops links added to a group, whereas DevExpress shows them as buttons in that
        /// group on its ribbon page.
        /// </summary>
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection(null);
        public string Name { get; set; }
        public string Text { get; set; }
    }
}

// Stand-in for Telerik's menu controls (Telerik.WinControls.UI): only the members that dummyReader
// uses, each built on the WinForms menu item it stands for.
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>What the menus' Items.AddRange takes: every menu entry is a ToolStripMenuItem.</summary>
    public class RadItem : ToolStripMenuItem
    {
    }

    public class RadShortcut
    {
        public RadShortcut(Keys modifiers, params Keys[] keys)
        {
            KeyData = modifiers;
            foreach (Keys key in keys)
                KeyData |= key;
        }

        public Keys KeyData { get; private set; }
    }
}

namespace Telerik.WinControls.UI
{
    public class RadMenu : MenuStrip, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem()
        {
            Shortcuts = new ShortcutCollection(this);
        }

        public ToolStripItemCollection Items { get { return DropDownItems; } }

        public string HintText
        {
            get { return ShortcutKeyDisplayString; }
            set { ShortcutKeyDisplayString = value; }
        }

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public ShortcutCollection Shortcuts { get; private set; }

        public class ShortcutCollection
        {
            private readonly RadMenuItem owner;

            internal ShortcutCollection(RadMenuItem owner)
            {
                this.owner = owner;
            }

            public void Add(RadShortcut shortcut)
            {
                owner.ShortcutKeys = shortcut.KeyData;
            }
        }
    }

    /// <summary>Drawn as a separator line; its Text is never shown and it takes no clicks.</summary>
    public class RadMenuSeparatorItem : RadItem
    {
        public RadMenuSeparatorItem()
        {
            Enabled = false;
        }

        public ContentAlignment TextAlignment { get; set; }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            return new Size(20, 7);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 4, 3, Width - 4, 3);
        }
    }
}

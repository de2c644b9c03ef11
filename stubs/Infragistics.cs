// Stand-in for the Infragistics Windows Forms controls (NetAdvantage) and their Composite UI
// workspaces, which no package registry serves. Each control is a thin subclass or host of a
// Windows Forms control with only the members this project's files set or call: toolbars become
// MenuStrip/ToolStrip/ContextMenuStrip, the list a ListView, the status bar a StatusStrip, the
// workspaces docked panels and MDI child windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }

    public enum UIElementButtonStyle { Default, Borderless }

    public class Appearance
    {
        /// <summary>An Image, as this project sets it.</summary>
        public object Image { get; set; }
    }

    [Flags]
    public enum DrawPhase { None = 0, BeforeDrawImage = 1, AfterDrawImage = 2 }

    public abstract class UIElement
    {
        private readonly object _context;

        protected UIElement(object context, Rectangle rect)
        {
            _context = context;
            RectInsideBorders = rect;
        }

        public Rectangle RectInsideBorders { get; private set; }

        /// <summary>
        /// Only this element's own context is tested, so a type held by an enclosing element gives
        /// null; Infragistics' GetContext also searches the parent elements, which these stub
        /// elements do not have.
        /// </summary>
        public object GetContext(Type type)
        {
            return type.IsInstanceOfType(_context) ? _context : null;
        }
    }

    public struct UIElementDrawParams
    {
        public UIElementDrawParams(UIElement element, Graphics graphics) : this()
        {
            Element = element;
            Graphics = graphics;
        }

        public UIElement Element { get; private set; }
        public Graphics Graphics { get; private set; }
    }

    public interface IUIElementDrawFilter
    {
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraButton : Button
    {
        private Appearance _appearance;

        public Appearance Appearance
        {
            get { return _appearance; }
            // Only an Image instance reaches the button; an Appearance whose Image is an image
            // list index or key shows no picture here, while Infragistics resolves such values to
            // an image.
            set { _appearance = value; Image = value == null ? null : value.Image as Image; }
        }

        /// <summary>
        /// ButtonStyle, UseFlatMode and UseOsThemes are stored only and change nothing drawn in
        /// this stub, unlike the Infragistics button, which renders by them.
        /// </summary>
        public UIElementButtonStyle ButtonStyle { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
    }

    public class UltraLabel : Label { }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraTextEditor : TextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { Details, List, Icons, Tiles, Thumbnails }

    public class UltraListViewImageUIElement : UIElement
    {
        public UltraListViewImageUIElement(UltraListViewItem item, Rectangle rect) : base(item, rect) { }
    }

    public class UltraListViewIconicImageAreaUIElement : UIElement
    {
        public UltraListViewIconicImageAreaUIElement(UltraListViewItem item, Rectangle rect) : base(item, rect) { }
    }

    public delegate void ItemDoubleClickEventHandler(object sender, ItemDoubleClickEventArgs e);

    public class ItemDoubleClickEventArgs : EventArgs
    {
        public ItemDoubleClickEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; private set; }
    }

    public class UltraListViewColumn
    {
        internal ColumnHeader Header = new ColumnHeader { Width = 100 };

        public string Text { get { return Header.Text; } set { Header.Text = value; } }
        /// <summary>Format string applied to IFormattable values shown in this column.</summary>
        public string Format { get; set; }
    }

    public class UltraListViewSubItemColumnsCollection
    {
        private readonly ListView _list;

        internal UltraListViewSubItemColumnsCollection(ListView list) { _list = list; }

        public UltraListViewColumn Add(string key)
        {
            UltraListViewColumn column = new UltraListViewColumn { Text = key };
            column.Header.Name = key;
            column.Header.Tag = column;
            _list.Columns.Add(column.Header);
            return column;
        }

        public UltraListViewColumn this[string key]
        {
            get { return (UltraListViewColumn)_list.Columns[key].Tag; }
        }
    }

    public class UltraListViewSubItem
    {
        private readonly UltraListViewItem _item;
        private readonly UltraListViewColumn _column;
        private object _value;

        internal UltraListViewSubItem(UltraListViewItem item, UltraListViewColumn column)
        {
            _item = item;
            _column = column;
        }

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                IFormattable formattable = value as IFormattable;
                string text = formattable != null && _column.Format != null ? formattable.ToString(_column.Format, null) : Convert.ToString(value);
                ListViewItem.ListViewSubItemCollection cells = _item.Inner.SubItems;
                while (cells.Count <= _column.Header.Index) cells.Add(string.Empty);
                cells[_column.Header.Index].Text = text;
            }
        }
    }

    public class UltraListViewItem
    {
        internal readonly ListViewItem Inner;
        private readonly Dictionary<string, UltraListViewSubItem> _subItems = new Dictionary<string, UltraListViewSubItem>();

        internal UltraListViewItem(string key, string text)
        {
            Inner = new ListViewItem(text) { Name = key, Tag = this };
            Appearance = new Appearance();
        }

        public string Text { get { return Inner.Text; } }
        public object Tag { get; set; }
        public int Index { get { return Inner.Index; } }
        public Appearance Appearance { get; set; }

        public IDictionary<string, UltraListViewSubItem> SubItems
        {
            get
            {
                foreach (ColumnHeader header in Inner.ListView.Columns)
                    if (header.Tag != null && !_subItems.ContainsKey(header.Name))
                        _subItems.Add(header.Name, new UltraListViewSubItem(this, (UltraListViewColumn)header.Tag));
                return _subItems;
            }
        }

        public void BringIntoView() { Inner.EnsureVisible(); }

        public void Activate() { Inner.Focused = true; }
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView _owner;

        internal UltraListViewItemsCollection(UltraListView owner) { _owner = owner; }

        public int Count { get { return _owner.List.Items.Count; } }

        public UltraListViewItem this[int index] { get { return (UltraListViewItem)_owner.List.Items[index].Tag; } }

        public UltraListViewItem Add(string key, string text)
        {
            UltraListViewItem item = new UltraListViewItem(key, text);
            // The image index is chosen once, at Add: outside Thumbnails view an Appearance.Image
            // set after Add stays hidden until View is set again and ApplyView rebuilds the image
            // lists, whereas Infragistics redraws the item when its appearance changes.
            item.Inner.ImageIndex = _owner.View == UltraListViewStyle.Thumbnails ? 0 : -1;
            _owner.List.Items.Add(item.Inner);
            return item;
        }

        public void Clear() { _owner.List.Items.Clear(); }

        public IEnumerator<UltraListViewItem> GetEnumerator()
        {
            return _owner.List.Items.Cast<ListViewItem>().Select(i => (UltraListViewItem)i.Tag).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewSelectedItemsCollection
    {
        private readonly ListView _list;

        internal UltraListViewSelectedItemsCollection(ListView list) { _list = list; }

        public int Count { get { return _list.SelectedItems.Count; } }

        public UltraListViewItem this[int index] { get { return (UltraListViewItem)_list.SelectedItems[index].Tag; } }

        public void Clear() { _list.SelectedItems.Clear(); }

        public void Add(UltraListViewItem item) { item.Inner.Selected = true; }
    }

    public class UltraListViewThumbnailsSettings
    {
        public Size ImageSize { get; set; }
    }

    /// <summary>A ListView host; in Thumbnails view it draws each item itself and lets the
    /// DrawFilter take the image phases.</summary>
    public class UltraListView : Control, ISupportInitialize
    {
        internal readonly ListView List = new ListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private UltraListViewStyle _view = UltraListViewStyle.Details;

        public UltraListView()
        {
            MainColumn = new UltraListViewColumn();
            List.Columns.Add(MainColumn.Header);
            SubItemColumns = new UltraListViewSubItemColumnsCollection(List);
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(List);
            ViewSettingsThumbnails = new UltraListViewThumbnailsSettings { ImageSize = new Size(32, 32) };
            List.MouseDoubleClick += (s, e) =>
            {
                ListViewItem hit = List.GetItemAt(e.X, e.Y);
                if (hit != null && ItemDoubleClick != null) ItemDoubleClick(this, new ItemDoubleClickEventArgs((UltraListViewItem)hit.Tag));
            };
            List.DrawItem += DrawThumbnail;
            Controls.Add(List);
            // Mono's Binding doesn't read a data source's PropertyChanged back into the control.
            DataBindings.CollectionChanged += (s, e) =>
            {
                Binding binding = e.Element as Binding;
                INotifyPropertyChanged source = binding == null ? null : binding.DataSource as INotifyPropertyChanged;
                if (source != null) source.PropertyChanged += (o, a) => { if (!IsDisposed && a.PropertyName == binding.BindingMemberInfo.BindingField) binding.ReadValue(); };
            };
            ApplyView();
        }

        public event EventHandler ViewChanged;
        public event ItemDoubleClickEventHandler ItemDoubleClick;

        public UltraListViewColumn MainColumn { get; private set; }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; private set; }
        public UltraListViewItemsCollection Items { get; private set; }
        public UltraListViewSelectedItemsCollection SelectedItems { get; private set; }
        public UltraListViewThumbnailsSettings ViewSettingsThumbnails { get; private set; }
        public IUIElementDrawFilter DrawFilter { get; set; }

        public UltraListViewStyle View
        {
            get { return _view; }
            set
            {
                bool changed = _view != value;
                _view = value;
                ApplyView();
                if (changed && ViewChanged != null) ViewChanged(this, EventArgs.Empty);
            }
        }

        private void ApplyView()
        {
            bool thumbnails = _view == UltraListViewStyle.Thumbnails;
            List.OwnerDraw = thumbnails;
            if (thumbnails)
            {
                // A blank image of the thumbnail size makes the list lay items out that far apart.
                ImageList spacing = new ImageList { ImageSize = ViewSettingsThumbnails.ImageSize };
                spacing.Images.Add(new Bitmap(1, 1));
                List.LargeImageList = spacing;
                foreach (ListViewItem inner in List.Items) inner.ImageIndex = 0;
            }
            else
            {
                // Each item's own image, large in Icons and Tiles, small in List and Details.
                List.LargeImageList = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
                List.SmallImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
                foreach (ListViewItem inner in List.Items)
                {
                    Image image = ((UltraListViewItem)inner.Tag).Appearance.Image as Image;
                    inner.ImageIndex = image == null ? -1 : List.LargeImageList.Images.Count;
                    if (image == null) continue;
                    List.LargeImageList.Images.Add(image);
                    List.SmallImageList.Images.Add(image);
                }
            }
            switch (_view)
            {
                case UltraListViewStyle.Details: List.View = System.Windows.Forms.View.Details; break;
                case UltraListViewStyle.List: List.View = System.Windows.Forms.View.List; break;
                case UltraListViewStyle.Tiles: List.View = System.Windows.Forms.View.Tile; break;
                default: List.View = System.Windows.Forms.View.LargeIcon; break;
            }
            List.Invalidate();
        }

        /// <summary>
        /// The filter is consulted only for the two image phases of thumbnail items, and what it
        /// returns for AfterDrawImage is ignored; Infragistics offers a draw filter every phase of
        /// every element it paints.
        /// </summary>
        private bool Filter(DrawPhase phase, UIElementDrawParams drawParams)
        {
            return DrawFilter != null && (DrawFilter.GetPhasesToFilter(ref drawParams) & phase) != 0 && DrawFilter.DrawElement(phase, ref drawParams);
        }

        private void DrawThumbnail(object sender, DrawListViewItemEventArgs e)
        {
            UltraListViewItem item = (UltraListViewItem)e.Item.Tag;
            Size size = ViewSettingsThumbnails.ImageSize;
            Rectangle area = new Rectangle(e.Bounds.X + (e.Bounds.Width - size.Width) / 2, e.Bounds.Y + 2, size.Width, size.Height);
            Rectangle caption = new Rectangle(e.Bounds.X, area.Bottom + 2, e.Bounds.Width, Math.Max(Font.Height, e.Bounds.Bottom - area.Bottom - 2));
            if (e.Item.Selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, caption);
            Image image = item.Appearance.Image as Image;
            if (!Filter(DrawPhase.BeforeDrawImage, new UIElementDrawParams(new UltraListViewImageUIElement(item, area), e.Graphics)) && image != null)
                e.Graphics.DrawImage(image, area);
            Filter(DrawPhase.AfterDrawImage, new UIElementDrawParams(new UltraListViewIconicImageAreaUIElement(item, area), e.Graphics));
            if (image != null)
            {
                // The item's own image (the file type icon) goes small beside its caption.
                e.Graphics.DrawImage(image, new Rectangle(caption.X, caption.Y, 16, 16));
                caption = new Rectangle(caption.X + 16, caption.Y, caption.Width - 16, caption.Height);
            }
            TextRenderer.DrawText(e.Graphics, item.Text, Font, caption, e.Item.Selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            List.Focus();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            List.ContextMenuStrip = ContextMenuStrip;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public enum MenuAnimationStyle { None, Slide }

    public enum DockedPosition { Left, Right, Top, Bottom }

    public enum ToolDisplayStyle { Default, ImageAndText }

    public class SharedProps
    {
        public string Caption { get; set; }
    }

    public class InstanceProps
    {
        public bool IsFirstInGroup { get; set; }
    }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; private set; }
    }

    public class ToolsCollection : List<ToolBase>
    {
        public ToolBase this[string key] { get { return Find(t => t.Key == key); } }
    }

    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps();
            InstanceProps = new InstanceProps();
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get; private set; }
        public InstanceProps InstanceProps { get; private set; }

        public event ToolClickEventHandler ToolClick;

        internal void OnToolClick(ToolClickEventArgs e)
        {
            if (ToolClick != null) ToolClick(this, e);
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
    }

    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

        public bool Checked { get; set; }
        public string OptionSetKey { get; set; }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(); }
        public ToolsCollection Tools { get; private set; }
    }

    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; private set; }
        /// <summary>
        /// AllowAllUp is stored only: a click always leaves the clicked state button checked, so no
        /// set can be emptied by the user here.
        /// </summary>
        public bool AllowAllUp { get; set; }
    }

    public class ToolbarSettings
    {
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    public class UltraToolbar
    {
        internal UltraToolbarsManager Manager;
        internal ToolStrip Strip;

        public UltraToolbar(string key)
        {
            Key = key;
            NonInheritedTools = new ToolsCollection();
            Settings = new ToolbarSettings();
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public bool IsMainMenuBar { get; set; }
        public ToolsCollection NonInheritedTools { get; private set; }
        public ToolbarSettings Settings { get; private set; }

        internal void Refresh()
        {
            if (Strip != null) Manager.Fill(Strip.Items, NonInheritedTools);
        }
    }

    public class ToolbarsCollection : List<UltraToolbar>
    {
        public UltraToolbar this[string key] { get { return Find(t => t.Key == key); } }
    }

    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition _position;

        public DockedPosition DockedPosition
        {
            get { return _position; }
            set
            {
                _position = value;
                Dock = value == DockedPosition.Left ? DockStyle.Left : value == DockedPosition.Right ? DockStyle.Right : value == DockedPosition.Top ? DockStyle.Top : DockStyle.Bottom;
            }
        }

        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    /// <summary>Root tools by key: an instance of a key in a toolbar or menu shows the root tool's
    /// caption, checked state and (for a popup) its tools. Menus are read anew each time they open.</summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        public UltraToolbarsManager(IContainer container) { container.Add(this); }

        public event ToolClickEventHandler ToolClick;

        public ToolsCollection Tools { get; } = new ToolsCollection();
        public ToolbarsCollection Toolbars { get; } = new ToolbarsCollection();
        public List<OptionSet> OptionSets { get; } = new List<OptionSet>();
        public Control DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public MenuAnimationStyle MenuAnimationStyle { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        private ToolBase Root(ToolBase tool)
        {
            return Tools[tool.Key] ?? tool;
        }

        internal void Fill(ToolStripItemCollection items, IEnumerable<ToolBase> tools)
        {
            items.Clear();
            foreach (ToolBase tool in tools)
            {
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(CreateItem(tool));
            }
        }

        private ToolStripItem CreateItem(ToolBase tool)
        {
            ToolBase root = Root(tool);
            string caption = root.SharedProps.Caption ?? tool.SharedProps.Caption ?? tool.Key;
            if (root is LabelTool) return new ToolStripLabel(caption);
            ToolStripMenuItem item = new ToolStripMenuItem(caption) { Name = tool.Key };
            PopupMenuTool popup = root as PopupMenuTool ?? tool as PopupMenuTool;
            if (popup != null)
            {
                item.DropDownItems.Add(new ToolStripSeparator());
                item.DropDownOpening += (s, e) => Fill(item.DropDownItems, popup.Tools);
            }
            else
            {
                StateButtonTool state = root as StateButtonTool;
                if (state != null) item.Checked = state.Checked;
                item.Click += (s, e) => OnToolClick(tool);
            }
            return item;
        }

        private void OnToolClick(ToolBase tool)
        {
            // A click always checks the root tool and clears every other root StateButtonTool with
            // the same OptionSetKey; tools with no option set all share the null key and so act as
            // one set, whereas in Infragistics a state button outside an option set toggles on
            // each click.
            StateButtonTool state = Root(tool) as StateButtonTool;
            if (state != null)
            {
                // Only root tools in Tools are unchecked; a checked state already shown on a
                // toolbar strip is not redrawn, since only menus are refilled when they open.
                foreach (StateButtonTool other in Tools.OfType<StateButtonTool>().Where(t => t.OptionSetKey == state.OptionSetKey))
                    other.Checked = false;
                state.Checked = true;
            }
            ToolClickEventArgs e = new ToolClickEventArgs(tool);
            tool.OnToolClick(e);
            if (ToolClick != null) ToolClick(this, e);
        }

        public void SetContextMenuUltra(Control control, string popupKey)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripSeparator());
            menu.Opening += (s, e) =>
            {
                Fill(menu.Items, ((PopupMenuTool)Tools[popupKey]).Tools);
                e.Cancel = false;
            };
            control.ContextMenuStrip = menu;
        }

        public void BeginInit() { }

        /// <summary>Shows the toolbars in the top dock area of DockWithinContainer, row 0 on top.</summary>
        public void EndInit()
        {
            if (DockWithinContainer == null) return;
            Control host = DockWithinContainer.Controls.OfType<UltraToolbarsDockArea>().FirstOrDefault(a => a.ToolbarsManager == this && a.DockedPosition == DockedPosition.Top) ?? DockWithinContainer;
            int height = 0;
            // Each toolbar gets a full-width strip of its own, so toolbars sharing a DockedRow
            // stack instead of sitting side by side by DockedColumn as in Infragistics;
            // ToolDisplayStyle, MenuAnimationStyle and ShowFullMenusDelay are likewise not read.
            foreach (UltraToolbar toolbar in Toolbars.OrderByDescending(t => t.DockedRow))
            {
                toolbar.Manager = this;
                toolbar.Strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                toolbar.Strip.Text = toolbar.Text;
                toolbar.Strip.Dock = DockStyle.Top;
                toolbar.Refresh();
                host.Controls.Add(toolbar.Strip);
                height += toolbar.Strip.Height;
                Form form = DockWithinContainer as Form;
                if (toolbar.IsMainMenuBar && form != null) form.MainMenuStrip = (MenuStrip)toolbar.Strip;
            }
            if (host != DockWithinContainer) host.Height = height;
        }
    }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Fixed, Spring }

    public enum ViewStyle { Standard }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        private PanelSizingMode _sizingMode;

        public string Key { get; set; }
        public string Text { get { return Label.Text; } set { Label.Text = value; } }
        public int Width { get { return Label.Width; } set { Label.Width = value; } }

        public PanelSizingMode SizingMode
        {
            get { return _sizingMode; }
            set { _sizingMode = value; Label.Spring = value == PanelSizingMode.Spring; }
        }
    }

    public class UltraStatusPanelsCollection
    {
        private readonly StatusStrip _bar;
        private readonly List<UltraStatusPanel> _panels = new List<UltraStatusPanel>();

        internal UltraStatusPanelsCollection(StatusStrip bar) { _bar = bar; }

        public void Add(UltraStatusPanel panel)
        {
            _panels.Add(panel);
            _bar.Items.Add(panel.Label);
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            foreach (UltraStatusPanel panel in panels) Add(panel);
        }

        public UltraStatusPanel this[string key] { get { return _panels.First(p => p.Key == key); } }
    }

    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar() { Panels = new UltraStatusPanelsCollection(this); }

        public UltraStatusPanelsCollection Panels { get; private set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }

    public enum AnimationSpeed { StandardSpeed, StandardSpeedPlus5 }

    public enum DragWindowStyle { Standard, LayeredWindowWithIndicators }

    public enum DockAreaLayoutStyle { Classic }

    /// <summary>
    /// No docking, dragging or saved layout happens in this stub: every setting here is stored only
    /// and BeginInit and EndInit do nothing, whereas the Infragistics dock manager hosts dockable
    /// panes; panes appear only through UltraDockWorkspace.Show.
    /// </summary>
    public class UltraDockManager : Component, ISupportInitialize
    {
        public UltraDockManager(IContainer container) { container.Add(this); }

        public Control HostControl { get; set; }
        public AnimationSpeed AnimationSpeed { get; set; }
        public Color DragWindowColor { get; set; }
        public DragWindowStyle DragWindowStyle { get; set; }
        public DockAreaLayoutStyle LayoutStyle { get; set; }
        public string SettingsKey { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// UnpinnedTabArea and AutoHideControl are empty controls, so nothing auto-hides in this stub,
    /// unlike the Infragistics areas that show unpinned pane tabs and their flyouts.
    /// </summary>
    public class UnpinnedTabArea : Control
    {
        public UltraDockManager Owner { get; set; }
    }

    public class AutoHideControl : Control
    {
        public UltraDockManager Owner { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabCloseAction { Close, Hide }

    public enum ViewStyle { Standard }

    public class TabSettings
    {
        public DefaultableBoolean AllowClose { get; set; }
        public MdiTabCloseAction TabCloseAction { get; set; }
    }
}

namespace Infragistics.Win.UIElementViewer
{
    /// <summary>A plain window in place of the element inspector.</summary>
    public class UIElementViewerDialog : Form
    {
        public UIElementViewerDialog()
        {
            Text = "UIElement Viewer";
            Size = new Size(300, 200);
        }
    }
}

namespace Infragistics.Practices.CompositeUI.WinForms
{
    public class UltraDockSmartPartInfo : SmartPartInfo
    {
        public DockedLocation DefaultLocation { get; set; }
        public string PreferredGroup { get; set; }
        public Size PreferredSize { get; set; }
    }

    /// <summary>Shows each smart part in a captioned pane docked in HostControl; the pane's
    /// button hides it until the smart part is shown again.</summary>
    public class UltraDockWorkspace : UltraDockManager, IWorkspace
    {
        private readonly Dictionary<object, Control> _panes = new Dictionary<object, Control>();

        public UltraDockWorkspace(IContainer container) : base(container) { }

        public string WorkspaceName { get; set; }

        /// <summary>
        /// This class never raises SmartPartClosing; the pane's button only hides it, unlike the
        /// Infragistics dock workspace, where closing a pane raises the event and lets a handler
        /// cancel it.
        /// </summary>
        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public void Show(object smartPart)
        {
            Control pane;
            if (!_panes.TryGetValue(smartPart, out pane))
            {
                Control part = (Control)smartPart;
                UltraDockSmartPartInfo info = SmartPartInfoProvider.Of<UltraDockSmartPartInfo>(smartPart) ?? new UltraDockSmartPartInfo { DefaultLocation = DockedLocation.DockedLeft };
                pane = new Panel { Size = part.Size };
                pane.Dock = info.DefaultLocation == DockedLocation.DockedRight ? DockStyle.Right : info.DefaultLocation == DockedLocation.DockedTop ? DockStyle.Top : info.DefaultLocation == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
                Label caption = new Label { Text = info.Title, Dock = DockStyle.Top, BackColor = SystemColors.ActiveCaption, ForeColor = SystemColors.ActiveCaptionText };
                Button hide = new Button { Text = "x", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat };
                hide.Click += (s, e) => pane.Hide();
                caption.Controls.Add(hide);
                part.Dock = DockStyle.Fill;
                pane.Controls.Add(part);
                pane.Controls.Add(caption);
                HostControl.Controls.Add(pane);
                // Docked inside the toolbars and status bar; an MDI client area fills what is left.
                pane.BringToFront();
                foreach (Control client in HostControl.Controls.OfType<MdiClient>().ToArray()) client.BringToFront();
                _panes.Add(smartPart, pane);
            }
            pane.Show();
        }

        public void Activate(object smartPart)
        {
            Show(smartPart);
            ((Control)smartPart).Focus();
        }
    }

    /// <summary>Shows each smart part in an MDI child of MdiParent, captioned with its Title;
    /// the user closing that window raises SmartPartClosing, which may cancel it.</summary>
    public class UltraMdiTabWorkspace : Component, IWorkspace, ISupportInitialize
    {
        private readonly Dictionary<object, Form> _windows = new Dictionary<object, Form>();

        public UltraMdiTabWorkspace(IContainer container)
        {
            container.Add(this);
            TabSettings = new TabSettings();
        }

        public string WorkspaceName { get; set; }
        public Form MdiParent { get; set; }
        public TabSettings TabSettings { get; private set; }
        public DefaultableBoolean AllowNestedTabGroups { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Infragistics.Win.UltraWinTabbedMdi.ViewStyle ViewStyle { get; set; }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public void Show(object smartPart)
        {
            Form window;
            if (!_windows.TryGetValue(smartPart, out window))
            {
                Control part = (Control)smartPart;
                SmartPartInfo info = SmartPartInfoProvider.Of<SmartPartInfo>(smartPart);
                // Smart parts open as maximized MDI child windows, not as tabs, and TabSettings is
                // not read: a window the user closes is always closed and dropped from the map,
                // even with TabCloseAction set to Hide, which in Infragistics hides the form.
                window = new Form { MdiParent = MdiParent, Text = info == null ? part.Name : info.Title };
                part.Dock = DockStyle.Fill;
                window.Controls.Add(part);
                window.FormClosing += (s, e) =>
                {
                    WorkspaceCancelEventArgs args = new WorkspaceCancelEventArgs(smartPart);
                    if (SmartPartClosing != null) SmartPartClosing(this, args);
                    e.Cancel = args.Cancel;
                };
                window.FormClosed += (s, e) => _windows.Remove(smartPart);
                _windows.Add(smartPart, window);
                window.WindowState = FormWindowState.Maximized;
            }
            window.Show();
        }

        public void Activate(object smartPart)
        {
            Show(smartPart);
            _windows[smartPart].Activate();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The toolbars manager as a workspace: only its name and closing event are used.</summary>
    public class UltraToolbarsManagerWorkspace : UltraToolbarsManager, IWorkspace
    {
        public UltraToolbarsManagerWorkspace(IContainer container) : base(container) { }

        public string WorkspaceName { get; set; }

        public event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;

        public void Show(object smartPart) { throw new NotSupportedException("Toolbars hold no smart parts here."); }

        public void Activate(object smartPart) { throw new NotSupportedException("Toolbars hold no smart parts here."); }
    }

    /// <summary>Lets UI extension sites registered on a PopupMenuTool, an UltraToolbar or an
    /// UltraStatusBar take new tools and panels.</summary>
    public class UltraUIElementAdapterFactory : IUIElementAdapterFactory
    {
        private class Adapter : IUIElementAdapter
        {
            internal object Element;

            public object Add(object uiElement)
            {
                if (Element is PopupMenuTool) ((PopupMenuTool)Element).Tools.Add((ToolBase)uiElement);
                else if (Element is UltraStatusBar) ((UltraStatusBar)Element).Panels.Add((UltraStatusPanel)uiElement);
                else
                {
                    ((UltraToolbar)Element).NonInheritedTools.Add((ToolBase)uiElement);
                    ((UltraToolbar)Element).Refresh();
                }
                return uiElement;
            }
        }

        public bool Supports(object uiElement)
        {
            return uiElement is PopupMenuTool || uiElement is UltraToolbar || uiElement is UltraStatusBar;
        }

        public IUIElementAdapter GetAdapter(object uiElement)
        {
            return new Adapter { Element = uiElement };
        }
    }
}

// Stand-in for Telerik UI for WinForms (commercial, not available here): buttons, labels, the
// status strip, the collapsible panel and the panorama of tiles, drawn with plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public enum CollapsiblePanelAnimationType { Reveal, Slide }
    public enum CollapsiblePanelContentSizingMode { None, FitToContentHeight, FitToContentWidth }

    public class LightVisualElement : RadItem
    {
        private Image image;

        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;
        public bool TextWrap { get; set; }
        public bool DrawBorder { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public float BorderBottomWidth { get; set; }
        public float BorderWidth { get; set; } = 1;
        public BorderBoxStyle BorderBoxStyle { get; set; }
        /// <summary>
        /// TextWrap, BorderBoxStyle and both text rendering hints are only stored, because nothing
        /// in this stub draws with them, while Telerik's elements render with them.
        /// </summary>
        public TextRenderingHint TextRenderingHint { get; set; }
        public TextRenderingHint DisabledTextRenderingHint { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }
    }

    public class RadLabelElement : LightVisualElement { }
    public class CommandBarSeparator : RadItem { }
    public class RadPanel : RadControl { }
    public class RadScrollablePanelContainer : Panel
    {
        /// <summary>Mono measures the scroll range from where the docked controls last stood, which lags behind a group that collapses and expands; it reaches at least their heights.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (AutoScroll)
                AutoScrollMinSize = new Size(0, Controls.Cast<Control>().Where(c => c.Visible).Sum(c => c.Height));
            base.OnLayout(levent);
        }
    }

    internal static class Draw
    {
        public static TextFormatFlags Flags(ContentAlignment alignment, bool wrap)
        {
            var flags = wrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            string name = alignment.ToString();
            flags |= name.StartsWith("Top") ? TextFormatFlags.Top : name.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            flags |= name.EndsWith("Left") ? TextFormatFlags.Left : name.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter;
            return flags;
        }

        public static Rectangle Place(Size size, Rectangle area, ContentAlignment alignment)
        {
            string name = alignment.ToString();
            int x = name.EndsWith("Left") ? area.Left : name.EndsWith("Right") ? area.Right - size.Width : area.Left + (area.Width - size.Width) / 2;
            int y = name.StartsWith("Top") ? area.Top : name.StartsWith("Bottom") ? area.Bottom - size.Height : area.Top + (area.Height - size.Height) / 2;
            return new Rectangle(new Point(x, y), size);
        }
    }

    public class RadButtonElement : RadItem
    {
        public FillPrimitive ButtonFillElement { get; } = new FillPrimitive();
    }

    /// <summary>A button: the mouse, Enter or Space clicks it.</summary>
    public class RadButtonBase : RadControl
    {
        private Image image;

        public RadButtonBase()
        {
            ButtonElement = new RadButtonElement();
            RootElement.Children.Add(ButtonElement);
            SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
            Size = new Size(110, 24);
        }

        public RadButtonElement ButtonElement { get; private set; }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleCenter;

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                OnClick(EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var fill = ButtonElement.ButtonFillElement.BackColor;
            e.Graphics.Clear(fill.IsEmpty ? BackColor : fill);
            var area = Rectangle.Inflate(ClientRectangle, -4, -2);
            if (image != null)
            {
                var place = Draw.Place(image.Size, area, ImageAlignment);
                e.Graphics.DrawImage(image, place);
                area = ImageAlignment.ToString().EndsWith("Right") ? new Rectangle(area.X, area.Y, area.Width - image.Width, area.Height)
                    : ImageAlignment.ToString().EndsWith("Left") ? new Rectangle(area.X + image.Width, area.Y, area.Width - image.Width, area.Height) : area;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, area, Enabled ? ForeColor : SystemColors.GrayText, Draw.Flags(TextAlignment, true));
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (Focused)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -2, -2));
        }
    }

    public class RadButton : RadButtonBase { }

    /// <summary>Shows its label elements one after another, with a line for each separator.</summary>
    public class RadStatusStrip : RadControl
    {
        public RadStatusStrip()
        {
            Items = new RadItemOwnerCollection(RootElement);
            Dock = DockStyle.Bottom;
            Height = 26;
        }

        public RadItemOwnerCollection Items { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            int x = 4;
            foreach (var item in Items.Where(i => i.Visibility == ElementVisibility.Visible))
            {
                bool separator = item is CommandBarSeparator;
                int width = separator ? 8 : TextRenderer.MeasureText(item.Text, Font).Width + 6;
                var area = new Rectangle(rightToLeft ? Width - x - width : x, 0, width, Height);
                if (separator)
                    e.Graphics.DrawLine(SystemPens.ControlDark, area.X + 4, 4, area.X + 4, Height - 4);
                else
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, area, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x += width;
            }
        }
    }

    public class CollapsiblePanelButtonElement : RadElement { }

    public class CollapsiblePanelHeaderElement : RadElement
    {
        public CollapsiblePanelButtonElement HeaderButtonElement { get; } = new CollapsiblePanelButtonElement();
    }

    public class RadCollapsiblePanelElement : RadElement
    {
        public RadCollapsiblePanelElement() { HeaderElement = new CollapsiblePanelHeaderElement(); Children.Add(HeaderElement); }
        public CollapsiblePanelHeaderElement HeaderElement { get; private set; }
    }

    /// <summary>A header and a PanelContainer below it; a click on the header collapses or expands it.</summary>
    public class RadCollapsiblePanel : RadControl
    {
        private const int HeaderHeight = 28;
        private string headerText = "";
        private bool expanded = true;
        private int expandedHeight;

        public RadCollapsiblePanel()
        {
            CollapsiblePanelElement = new RadCollapsiblePanelElement();
            RootElement.Children.Add(CollapsiblePanelElement);
            PanelContainer = new RadScrollablePanelContainer { Dock = DockStyle.Fill };
            Controls.Add(PanelContainer);
            Size = new Size(200, 200);
        }

        public RadScrollablePanelContainer PanelContainer { get; private set; }
        public RadCollapsiblePanelElement CollapsiblePanelElement { get; private set; }
        /// <summary>
        /// The animation, sizing and bounds settings are only stored: Toggle shows or hides the
        /// content at once, where Telerik's panel animates the change.
        /// </summary>
        public RadEasingType AnimationEasingType { get; set; }
        public int AnimationInterval { get; set; }
        public CollapsiblePanelAnimationType AnimationType { get; set; }
        public CollapsiblePanelContentSizingMode ContentSizingMode { get; set; }
        public Rectangle OwnerBoundsCache { get; set; }
        public bool ShowHeaderLine { get; set; }
        public event CancelEventHandler Expanding;
        public event CancelEventHandler Collapsing;
        public event EventHandler Expanded;
        public event EventHandler Collapsed;

        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value ?? ""; Invalidate(); }
        }

        public bool IsExpanded
        {
            get { return expanded; }
            set { if (value != expanded) Toggle(); }
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight)); }
        }

        /// <summary>
        /// Collapsing records the current height and shrinks the panel to the 28-pixel header, so a
        /// 200-pixel panel becomes 28 high and expanding restores 200. A handler that sets Cancel
        /// stops the change.
        /// </summary>
        private void Toggle()
        {
            var e = new CancelEventArgs();
            (expanded ? Collapsing : Expanding)?.Invoke(this, e);
            if (e.Cancel)
                return;
            expanded = !expanded;
            if (!expanded)
                expandedHeight = Height;
            PanelContainer.Visible = expanded;
            Height = expanded ? expandedHeight : HeaderHeight;
            (expanded ? Expanded : Collapsed)?.Invoke(this, EventArgs.Empty);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight && CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility == ElementVisibility.Visible)
                Toggle();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            var header = new Rectangle(0, 0, Width, HeaderHeight);
            bool rightToLeft = RightToLeft == RightToLeft.Yes;
            // Light header text (white, as the main window sets it) stands on a dark strip, as on the themed header.
            if (ForeColor.GetBrightness() > 0.8f && BackColor.GetBrightness() > 0.6f)
                e.Graphics.FillRectangle(Brushes.SteelBlue, header);
            if (CollapsiblePanelElement.HeaderElement.HeaderButtonElement.Visibility == ElementVisibility.Visible)
                TextRenderer.DrawText(e.Graphics, expanded ? "▲" : "▼", Font, new Rectangle(rightToLeft ? 0 : Width - HeaderHeight, 0, HeaderHeight, HeaderHeight), ForeColor);
            TextRenderer.DrawText(e.Graphics, headerText, Font, Rectangle.Inflate(header, -HeaderHeight, 0), ForeColor,
                TextFormatFlags.VerticalCenter | (rightToLeft ? TextFormatFlags.Right : TextFormatFlags.Left));
            if (ShowHeaderLine)
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
        }
    }

    public class RadTileElement : LightVisualElement
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int ColSpan { get; set; } = 1;
        public Padding CellPadding { get; set; }
    }

    public class TileGroupElement : LightVisualElement
    {
        public TileGroupElement()
        {
            var tiles = new RadElement();
            Children.Add(tiles);
            Items = new RadItemOwnerCollection(tiles);
        }

        public RadItemOwnerCollection Items { get; private set; }
        public int RowsCount { get; set; } = 1;
        public int ColumnsCount { get; set; } = 1;
        public Size CellSize { get; set; } = new Size(100, 100);
    }

    /// <summary>
    /// Its groups side by side, each a grid of tiles at their Row and Column with text and image;
    /// a click (or Enter on the focused tile) raises that tile's Click. Child 1 of its first
    /// element is the background image. Groups past its width are reached with its scroll bar or
    /// the mouse wheel.
    /// </summary>
    public class RadPanorama : RadControl
    {
        private readonly ImagePrimitive background = new ImagePrimitive();
        private readonly HScrollBar scrollBar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, SmallChange = 50 };

        public RadPanorama()
        {
            var panorama = new RadElement();
            var groups = new RadElement();
            RootElement.Children.Add(panorama);
            panorama.Children.Add(groups);
            panorama.Children.Add(background);
            Groups = new RadItemOwnerCollection(groups);
            Focusable = true;
            Controls.Add(scrollBar);
            scrollBar.ValueChanged += (s, e) => Invalidate();
        }

        public RadItemOwnerCollection Groups { get; private set; }
        public Size PanelImageSize { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // The background is drawn before the scroll shift, so it stays still while the groups
            // scroll. An empty PanelImageSize draws it at the image's own size.
            if (background.Image != null)
                e.Graphics.DrawImage(background.Image, new Rectangle(Point.Empty, PanelImageSize.IsEmpty ? background.Image.Size : PanelImageSize));
            // Tiles are laid out under this shift, so their Bounds hold unscrolled content
            // positions, which the click test matches by adding the scroll value back.
            e.Graphics.TranslateTransform(-scrollBar.Value, 0);
            int left = 0;
            foreach (TileGroupElement group in Groups.OfType<TileGroupElement>().Where(g => g.Visibility == ElementVisibility.Visible))
            {
                int x = left + group.Margin.Left, y = group.Margin.Top;
                var font = group.Font ?? Font;
                TextRenderer.DrawText(e.Graphics, group.Text, font, new Rectangle(x, y, group.ColumnsCount * group.CellSize.Width, font.Height + 8),
                    group.ForeColor.IsEmpty ? ForeColor : group.ForeColor, Draw.Flags(group.TextAlignment, false));
                y += font.Height + 8;
                foreach (var tile in group.Items.OfType<RadTileElement>())
                {
                    tile.Bounds = Rectangle.Inflate(new Rectangle(x + tile.Column * group.CellSize.Width, y + tile.Row * group.CellSize.Height,
                        tile.ColSpan * group.CellSize.Width, group.CellSize.Height), -tile.CellPadding.Left, -tile.CellPadding.Top);
                    PaintTile(e.Graphics, tile);
                }
                left = x + group.ColumnsCount * group.CellSize.Width;
            }
            // For example, groups ending at 900 in a 600-wide panorama give Maximum 899 and
            // LargeChange 600, so the value runs from 0 to 300. The bar shows only when the
            // content is wider than the control.
            scrollBar.LargeChange = Math.Max(1, ClientSize.Width);
            scrollBar.Maximum = Math.Max(0, left - 1);
            scrollBar.Visible = left > ClientSize.Width;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // The value is clamped to that same 0 to Maximum - LargeChange + 1 range, so one wheel
            // notch down (Delta -120) moves the view 120 pixels further along.
            scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Maximum - scrollBar.LargeChange + 1, scrollBar.Value - e.Delta));
        }

        private void PaintTile(Graphics graphics, RadTileElement tile)
        {
            using (var brush = new SolidBrush(tile.BackColor.IsEmpty ? Color.SteelBlue : tile.BackColor))
                graphics.FillRectangle(brush, tile.Bounds);
            var area = Rectangle.Inflate(tile.Bounds, -4, -4);
            if (tile.Image != null)
            {
                graphics.DrawImage(tile.Image, Draw.Place(tile.Image.Size, area, ContentAlignment.TopCenter));
                area = new Rectangle(area.X, area.Y + tile.Image.Height, area.Width, area.Height - tile.Image.Height);
            }
            var title = tile is QuickStart.WinControls.ModernLiveTileElement ? ((QuickStart.WinControls.ModernLiveTileElement)tile).MainTitleElement : tile;
            TextRenderer.DrawText(graphics, title.Text.Length > 0 ? title.Text : tile.Text, tile.Font ?? Font, area,
                tile.ForeColor.IsEmpty ? ForeColor : tile.ForeColor, Draw.Flags(ContentAlignment.MiddleCenter, true));
            if (tile.DrawBorder && tile.BorderColor.A > 0)
                using (var pen = new Pen(tile.BorderColor, tile.BorderWidth))
                    graphics.DrawRectangle(pen, tile.Bounds);
            if (tile.BorderBottomWidth > 0)
                using (var pen = new Pen(tile.BorderBottomColor, tile.BorderBottomWidth))
                    graphics.DrawLine(pen, tile.Bounds.Left, tile.Bounds.Bottom - 1, tile.Bounds.Right, tile.Bounds.Bottom - 1);
            if (Focused && FocusedElement == tile)
                ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(tile.Bounds, -2, -2));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Bounds are set only while painting, so a click before the first paint finds no tile.
            var tile = Groups.OfType<TileGroupElement>().SelectMany(g => g.Items.OfType<RadTileElement>()).FirstOrDefault(t => t.Bounds.Contains(e.X + scrollBar.Value, e.Y));
            if (tile != null)
                tile.PerformClick();
        }

        protected override bool IsInputKey(Keys keyData) { return keyData == Keys.Enter || base.IsInputKey(keyData); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var tile = FocusedElement as RadTileElement;
            if (e.KeyCode == Keys.Enter && tile != null)
                tile.PerformClick();
        }
    }
}

namespace Telerik.QuickStart.WinControls
{
    public class ModernLiveTileElement : Telerik.WinControls.UI.RadTileElement
    {
        public Telerik.WinControls.UI.LightVisualElement MainTitleElement { get; } = new Telerik.WinControls.UI.LightVisualElement();
    }
}

/*
 * Hosts DockContent forms as child controls of a fill area under a painted tab strip, keeping them
 * in a list whose order is the tab order. AddContent registers a form, and Select shows one of
 * them, hides the rest and repaints the strip; closing a form removes it and selects a neighbour.
 * Tab rectangles are not stored but recomputed by TabBounds from text widths on every paint and
 * every click, so drawing and hit testing use the same layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZENNEVAN.CS.Window.UI.Docking
{
    /// <summary>
    /// Shows each DockContent as a document tab: a strip of tabs painted with the skin's document
    /// colours above the selected content. A tab whose content has CloseButton set shows an "x"
    /// that closes the content.
    /// </summary>
    public class DockPanel : Panel
    {
        private const int TabHeight = 24;
        private const int CloseWidth = 16;

        private readonly List<DockContent> _contents = new List<DockContent>();
        private readonly Panel _strip = new Panel();
        private readonly Panel _area = new Panel();

        public DockPanel()
        {
            _strip.Height = TabHeight;
            _strip.Dock = DockStyle.Top;
            _strip.Paint += event_strip_Paint;
            _strip.MouseClick += event_strip_MouseClick;
            _area.Dock = DockStyle.Fill;
            // The fill area is added before the strip because the docked control added last is
            // laid out first; this way the strip takes the top 24 pixels and the area fills what
            // remains.
            Controls.Add(_area);
            Controls.Add(_strip);
        }

        public DockPanelSkin Skin { get; set; } = new DockPanelSkin();
        public DockContent ActiveAutoHideContent { get; set; }
        public double DockLeftPortion { get; set; }
        public double DockRightPortion { get; set; }
        public double DockTopPortion { get; set; }
        public double DockBottomPortion { get; set; }
        public Size DefaultFloatWindowSize { get; set; }
        public bool ShowDocumentIcon { get; set; }

        /// <summary>文档区背景色</summary>
        public Color DockBackColor
        {
            get { return _area.BackColor; }
            set { _area.BackColor = value; }
        }

        /// <summary>选中标签的内容</summary>
        public DockContent ActiveContent { get; private set; }

        internal void AddContent(DockContent content)
        {
            if (!_contents.Contains(content))
            {
                _contents.Add(content);
                // A form must stop being top-level before it can be placed inside another control.
                content.TopLevel = false;
                content.FormBorderStyle = FormBorderStyle.None;
                content.Dock = DockStyle.Fill;
                content.FormClosed += event_content_FormClosed;
                // Tab width depends on the title text, so a title change must repaint the strip.
                content.TextChanged += (sender, e) => _strip.Invalidate();
                _area.Controls.Add(content);
            }
            Select(content);
        }

        private void Select(DockContent content)
        {
            ActiveContent = content;
            if (content != null)
            {
                content.Show();
                content.BringToFront();
            }
            // Every other content is hidden so only the active one shows in the shared fill area;
            // with null, all are hidden.
            foreach (DockContent other in _contents)
                if (other != content) other.Hide();
            _strip.Invalidate();
        }

        private void event_content_FormClosed(object sender, FormClosedEventArgs e)
        {
            DockContent content = (DockContent)sender;
            // The index is taken before removal so the next selection stays at the same position:
            // closing B out of A, B, C selects C (Min(1, 1)), and closing C selects the new last
            // item B (Min(2, 1)).
            int index = _contents.IndexOf(content);
            _contents.Remove(content);
            _area.Controls.Remove(content);
            content.Dispose();
            if (ActiveContent == content)
                Select(_contents.Count == 0 ? null : _contents[System.Math.Min(index, _contents.Count - 1)]);
        }

        private Rectangle TabBounds(int index, Graphics g)
        {
            Font font = Skin.DockPaneStripSkin.TextFont;
            int x = 0;
            for (int i = 0; ; i++)
            {
                DockContent c = _contents[i];
                // Each tab is its text width plus 16 pixels of padding, plus 16 more when the
                // close glyph is shown; a 40-pixel title with the glyph gives 72, so the next tab
                // starts at x 72.
                int width = TextRenderer.MeasureText(g, c.Text, font).Width + 16 + (c.CloseButtonVisible ? CloseWidth : 0);
                if (i == index) return new Rectangle(x, 0, width, TabHeight);
                x += width;
            }
        }

        private void event_strip_Paint(object sender, PaintEventArgs e)
        {
            DockPaneStripGradient skin = Skin.DockPaneStripSkin.DocumentGradient;
            FillGradient(e.Graphics, _strip.ClientRectangle, skin.DockStripGradient, LinearGradientMode.Vertical);
            for (int i = 0; i < _contents.Count; i++)
            {
                DockContent c = _contents[i];
                Rectangle r = TabBounds(i, e.Graphics);
                TabGradient tab = c == ActiveContent ? skin.ActiveTabGradient : skin.InactiveTabGradient;
                FillGradient(e.Graphics, r, tab, tab.LinearGradientMode);
                Rectangle text = new Rectangle(r.X + 8, r.Y, r.Width - 8, r.Height);
                TextRenderer.DrawText(e.Graphics, c.Text, Skin.DockPaneStripSkin.TextFont, text, tab.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                if (c.CloseButtonVisible)
                {
                    Rectangle close = new Rectangle(r.Right - CloseWidth - 4, r.Y, CloseWidth, r.Height);
                    TextRenderer.DrawText(e.Graphics, "×", Skin.DockPaneStripSkin.TextFont, close, tab.TextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            }
        }

        private static void FillGradient(Graphics g, Rectangle r, DockPanelGradient gradient, LinearGradientMode mode)
        {
            // LinearGradientBrush rejects a rectangle with no width or height, which the strip has
            // while the control has no size.
            if (r.Width <= 0 || r.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(r, gradient.StartColor, gradient.EndColor, mode))
                g.FillRectangle(brush, r);
        }

        private void event_strip_MouseClick(object sender, MouseEventArgs e)
        {
            // Measuring with the strip's own Graphics keeps the click areas the same as the
            // painted tabs.
            using (Graphics g = _strip.CreateGraphics())
            {
                for (int i = 0; i < _contents.Count; i++)
                {
                    Rectangle r = TabBounds(i, g);
                    if (!r.Contains(e.Location)) continue;
                    DockContent c = _contents[i];
                    // The close zone is the 20 pixels at the tab's right edge; closing needs both
                    // flags, so with CloseButton off a click on the glyph selects the tab instead.
                    if (c.CloseButton && c.CloseButtonVisible && e.X >= r.Right - CloseWidth - 4)
                        c.Close();
                    else
                        Select(c);
                    // The first tab that contains the point handles the click; a click to the
                    // right of the last tab does nothing.
                    return;
                }
            }
        }
    }
}

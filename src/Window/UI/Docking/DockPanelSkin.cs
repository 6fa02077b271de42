/*
 * Plain setting classes for the docking panel's look: DockPanelSkin holds two strip skins, each
 * with a font and sets of gradients. Every colour pair defaults to SystemColors.Control at both
 * ends, so an untouched skin paints flat. DockPanel reads the document gradients and the pane
 * strip font, and each of the two enums has a single value.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZENNEVAN.CS.Window.UI.Docking
{
    /// <summary>停靠状态；只支持文档区</summary>
    public enum DockState
    {
        Document
    }

    /// <summary>允许停靠的区域</summary>
    [System.Flags]
    public enum DockAreas
    {
        /// <summary>
        /// As a flags enum its values are bits; Document takes the lowest one.
        /// </summary>
        Document = 1
    }

    /// <summary>渐变色</summary>
    public class DockPanelGradient
    {
        public Color StartColor { get; set; } = SystemColors.Control;
        public Color EndColor { get; set; } = SystemColors.Control;
    }

    /// <summary>标签渐变色与文字颜色</summary>
    public class TabGradient : DockPanelGradient
    {
        public Color TextColor { get; set; } = SystemColors.ControlText;
        /// <summary>
        /// This sets the direction of the tab fills; DockPanel always fills the strip background
        /// vertically, whatever this holds.
        /// </summary>
        public LinearGradientMode LinearGradientMode { get; set; } = LinearGradientMode.Horizontal;
    }

    /// <summary>面板外观</summary>
    public class DockPanelSkin
    {
        public AutoHideStripSkin AutoHideStripSkin { get; set; } = new AutoHideStripSkin();
        public DockPaneStripSkin DockPaneStripSkin { get; set; } = new DockPaneStripSkin();
    }

    /// <summary>自动隐藏条外观</summary>
    public class AutoHideStripSkin
    {
        public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();
        public TabGradient TabGradient { get; set; } = new TabGradient();
        public Font TextFont { get; set; } = SystemFonts.DefaultFont;
    }

    /// <summary>标签条外观</summary>
    public class DockPaneStripSkin
    {
        public DockPaneStripGradient DocumentGradient { get; set; } = new DockPaneStripGradient();
        public DockPaneStripToolWindowGradient ToolWindowGradient { get; set; } = new DockPaneStripToolWindowGradient();
        public Font TextFont { get; set; } = SystemFonts.DefaultFont;
    }

    /// <summary>文档标签条的渐变</summary>
    public class DockPaneStripGradient
    {
        public TabGradient ActiveTabGradient { get; set; } = new TabGradient();
        public TabGradient InactiveTabGradient { get; set; } = new TabGradient();
        public DockPanelGradient DockStripGradient { get; set; } = new DockPanelGradient();
    }

    /// <summary>工具窗口标签条的渐变</summary>
    public class DockPaneStripToolWindowGradient : DockPaneStripGradient
    {
        /// <summary>
        /// Inherits the document tab gradients and adds a pair for captions.
        /// </summary>
        public TabGradient ActiveCaptionGradient { get; set; } = new TabGradient();
        public TabGradient InactiveCaptionGradient { get; set; } = new TabGradient();
    }
}

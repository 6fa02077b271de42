/*
 * A form that a DockPanel hosts as a tab page; the panel reads CloseButton and CloseButtonVisible
 * when it draws the tabs and handles clicks on them.
 */
using System.Windows.Forms;

namespace ZENNEVAN.CS.Window.UI.Docking
{
    /// <summary>可停靠在 DockPanel 文档区的窗体</summary>
    public class DockContent : Form
    {
        /// <summary>用户能否从标签上关闭</summary>
        public bool CloseButton { get; set; } = true;

        /// <summary>标签上是否显示关闭按钮</summary>
        public bool CloseButtonVisible { get; set; } = true;

        /// <summary>关闭时只隐藏而不释放</summary>
        public bool HideOnClose { get; set; }

        public DockAreas DockAreas { get; set; } = DockAreas.Document;

        /// <summary>作为文档标签显示在面板上并选中</summary>
        public void Show(DockPanel dockPanel, DockState dockState)
        {
            // Adding also selects the content, and calling this for content already on the panel
            // just selects it again.
            dockPanel.AddContent(this);
        }
    }
}

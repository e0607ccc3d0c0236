/*
 * Main window that shows one LogViewerCtrl filling its area, opened maximized.
 */
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// 日志查看工具主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// 占位节点：让有子日志的节点显示展开符号，展开时被真正的子节点替换。
    /// </summary>
    public class FakeTreeNode : TreeNode
    {
    }
}

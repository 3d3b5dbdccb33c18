using System.Windows.Forms;

namespace Setup1.MyControl
{
    /// <summary>
    /// 安装向导的输入框
    /// </summary>
    public class MyBaseTextBox : TextBox
    {
    }
}

using System.Windows.Forms;

namespace VeldeTor
{
    /// <summary>
    /// 应用测量子窗口。
    /// </summary>
    public class ApplicationForm : Form
    {
    }
}

using System;
using System.Windows.Forms;

namespace VeldeTor
{
    public partial class ReloadForm : Form
    {
        public OperateINIFile mINIOpt;
        public ReloadForm()
        {
            InitializeComponent();
            mINIOpt = new OperateINIFile("ProgramCfg.INI");
        }

        /// <summary>
        /// The password is kept in ProgramCfg.INI, section DeviceMessage, key Password. Without
        /// that key no entry matches, because an empty entry is refused.
        /// </summary>
        private void BTNOK_Click(object sender, EventArgs e)
        {
            if ("" == TBPassword.Text)
            {
                MessageBox.Show("密码不能为空，请输入！");
                return;
            }
            if (TBPassword.Text != mINIOpt.ReadString("DeviceMessage", "Password", ""))
            {
                MessageBox.Show("密码错误，请重新输入！");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

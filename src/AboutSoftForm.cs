/*
 * Shows the about dialog: the version label gets the running assembly's version, and the OK button
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace VeldeTor
{
    public partial class AboutSoftForm : Form
    {
        public AboutSoftForm()
        {
            InitializeComponent();
            LBVersion.Text = "版本：" + typeof(AboutSoftForm).Assembly.GetName().Version;
        }

        private void BTNOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Starts the application through App and checks its initial window. Without a dongle, the driver
 * failure message appears, no controller is listed, and the worker thread must stop once the
 * window closes. With an INI that sets visiblelog to 0, the logo is hidden while all five serials
 * are listed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VeldeTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutDongleTheDriverMessageShowsAndNoControllerIsListed()
        {
            using (App app = new App(false, "SN-A"))
            {
                MainForm main = app.Start();
                app.WaitForMessage("传感器驱动初始化失败，请检查当前PC是否安装好驱动程序并已连接匹配加密狗！");
                Assert.Equal(0, App.Get<DataGridView>(main, "DGViewDevice").RowCount);
                TabControl tabs = App.Get<TabControl>(main, "TabControlDevice");
                Assert.Equal(new[] { "应用测量", "设备1", "设备2", "设备3", "设备4" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal(1, tabs.SelectedIndex);
                Assert.True(App.Get<PictureBox>(main, "PTBLog").Visible);
                Assert.Equal(8, App.Get<DataGridView>(main, "DGVDevicesRst").ColumnCount);

                main.Close();
                app.Pump(200);
                // The whole process may use under 250 ms of CPU time in the half second after
                // closing; a thread still polling in a loop would use far more.
                TimeSpan before = Process.GetCurrentProcess().TotalProcessorTime;
                Thread.Sleep(500);
                TimeSpan used = Process.GetCurrentProcess().TotalProcessorTime - before;
                Assert.True(used.TotalMilliseconds < 250, "the worker thread still runs: " + used);
            }
        }

        [Fact]
        public void TheLogoShowsOnlyWhenVisibleLogIs8()
        {
            using (App app = new App("SN-A", "SN-B", "SN-C", "SN-D", "SN-E"))
            {
                // The INI is written before Start, so the form reads visiblelog 0 while loading.
                File.WriteAllText("ProgramCfg.INI", "#程序配置\n[devicemessage]\nvisiblelog = 0\n");
                MainForm main = app.Start();
                Assert.False(App.Get<PictureBox>(main, "PTBLog").Visible);
                // Each serial keeps its trailing NUL in the grid cells.
                Assert.Equal(new[] { "SN-A\0", "SN-B\0", "SN-C\0", "SN-D\0", "SN-E\0" }, App.Get<DataGridView>(main, "DGViewDevice").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Empty(app.Messages);
            }
        }
    }
}

/*
 * Checks the controller list on the main window and the per-controller device tabs against
 * simulated controllers. It covers listing and refreshing serials, handing a serial to a tab,
 * opening and closing a controller, and ticking its channels. Tab 0 is the application page and
 * tab k holds app.Device(k - 1), so clicking a list row after selecting a tab assigns that
 * controller to the matching device form. Opening a device marks its row in the list and adds it
 * to the application page's device choices; a refresh is blocked until the device is closed again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeldeTor.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void ControllerListHandsASerialToTheTabAndRefreshes()
        {
            using (App app = new App("SN-A", "SN-B"))
            {
                MainForm main = app.Start();
                DataGridView list = App.Get<DataGridView>(main, "DGViewDevice");
                // Serials are listed and stored with a trailing null character, so every expected
                // serial includes it.
                Assert.Equal(new[] { "SN-A\0", "SN-B\0" }, list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));

                app.SelectTab(2);
                app.ClickController(1);
                Assert.Equal("SN-B\0", app.Device(1).mConfocalDCMsg.mDeviceSN);

                // A controller connected after start appears only once the list is refreshed, as a
                // third row.
                LEConfocalDLL.ConnectController("SN-C", 1);
                App.Press(App.Get<Button>(main, "BTNRefreshDevice"));
                Assert.Equal(3, list.RowCount);
                Assert.Equal("SN-C\0", list.Rows[2].Cells[1].Value);

                // Once a controller is open, its row's first cell turns true and a refresh is
                // refused with a warning, leaving all three rows in place.
                app.Open(1, 1);
                Assert.Equal(true, list.Rows[1].Cells[0].Value);
                App.Press(App.Get<Button>(main, "BTNRefreshDevice"));
                app.WaitForMessage("有设备正在使用中，请先关闭再执行刷新操作！");
                Assert.Equal(3, list.RowCount);
            }
        }

        [Fact]
        public void ARowGoesOnlyToAClosedTabAndOnlyWhileItsControllerIsUnused()
        {
            using (App app = new App("SN-A", "SN-B"))
            {
                app.Start();
                // Device 0 is open, so clicking another row without changing tab must not replace
                // its serial.
                app.Open(0, 0);
                app.ClickController(1);
                Assert.Equal("SN-A\0", app.Device(0).mConfocalDCMsg.mDeviceSN);

                // On the closed tab of device 1, clicking the row of SN-A, which device 0 is
                // using, is ignored and the serial stays empty.
                app.SelectTab(2);
                app.ClickController(0);
                Assert.Equal("", app.Device(1).mConfocalDCMsg.mDeviceSN);
            }
        }

        [Fact]
        public void OpeningReadsTheControllerAndClosingReleasesIt()
        {
            using (App app = new App("SN-A"))
            {
                MainForm main = app.Start();
                ConfocalForm dev = app.Device(0);
                Button open = App.Get<Button>(dev, "BTNOpenDevice");
                // Opening with no serial assigned is refused with a warning.
                App.Press(open);
                app.WaitForMessage("未选择需使用的控制器，请先在上方控制器列表选择！");

                // After opening, the channel list shows three channels with only the first ticked,
                // and the device settings hold 1000 fps and the continuous trigger mode.
                app.Open(0, 0);
                ListView channels = App.Get<ListView>(dev, "LVChannelSelect");
                Assert.Equal(new[] { "通道1", "通道2", "通道3" }, channels.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { true, false, false }, channels.Items.Cast<ListViewItem>().Select(i => i.Checked));
                Assert.Equal(1000, dev.mConfocalDCMsg.PPY_FPS);
                Assert.Equal("连续模式", dev.mConfocalDCMsg.PPY_strTriggerMode);
                Assert.Equal(true, App.Get<DataGridView>(main, "DGViewDevice").Rows[0].Cells[0].Value);
                Assert.Equal(new[] { "设备1" }, App.Get<ComboBox>(main, "CMBAppDevice3").Items.Cast<string>());

                // A second press closes the device: the flag clears, the caption returns,
                // measuring is disabled, the list row turns false and the application page loses
                // its device choice.
                App.Press(open);
                Assert.False(dev.mbDeviceOpened);
                Assert.Equal("打开设备", open.Text);
                Assert.False(App.Get<Button>(dev, "BTNMeasure").Enabled);
                Assert.Equal(false, App.Get<DataGridView>(main, "DGViewDevice").Rows[0].Cells[0].Value);
                Assert.Empty(App.Get<ComboBox>(main, "CMBAppDevice3").Items);
            }
        }

        [Fact]
        public void AMissingConfigurationFileLeavesTheControllerClosed()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                // Deleting the configuration file after start makes the open fail with a warning,
                // leaving the device closed with a zero handle.
                File.Delete(App.DCFG);
                app.SelectTab(1);
                app.ClickController(0);
                App.Press(App.Get<Button>(app.Device(0), "BTNOpenDevice"));
                app.WaitForMessage("载入控制器配置参数失败，请确认配置文件是否与控制器匹配！");
                Assert.False(app.Device(0).mbDeviceOpened);
                Assert.Equal(0, app.Device(0).mConfocalDCMsg.mDCHandle);

                // An empty configuration file is enough for app.Open to succeed afterwards.
                File.WriteAllText(App.DCFG, "");
                app.Open(0, 0);
            }
        }

        [Fact]
        public void AllAndInvertTickTheChannels()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Open(0, 0);
                ListView channels = App.Get<ListView>(app.Device(0), "LVChannelSelect");
                // Select-all ticks every channel; with channel 2 then unticked, invert turns the
                // pattern true, false, true into false, true, false.
                App.Press(App.Get<Button>(app.Device(0), "BTNChannelSelectAll"));
                Assert.True(channels.Items.Cast<ListViewItem>().All(i => i.Checked));
                channels.Items[1].Checked = false;
                App.Press(App.Get<Button>(app.Device(0), "BTNChannelInverse"));
                Assert.Equal(new[] { false, true, false }, channels.Items.Cast<ListViewItem>().Select(i => i.Checked));
            }
        }
    }
}

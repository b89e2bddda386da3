/*
 * Drives the running application through App to check how device and channel parameters reach the
 * controller. Values edited in the property grid or set on ChannelMsg reach the LEConfocalDLL
 * handle asynchronously, so each test polls with WaitFor before asserting. Every test uses
 * controller 0 with serial SN-A and reads values back through the DLL getters, using the form's
 * mDCHandle. Status labels and the app's recorded Messages show what the user was told.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Label = System.Windows.Forms.Label;

namespace VeldeTor.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Reads the exposure time the controller holds for the handle; ept stays 0 if the getter
        /// writes nothing into it.
        /// </summary>
        private static float Exposure(int handle)
        {
            float ept = 0;
            LEConfocalDLL.LE_GetExposureTime(ref ept, handle);
            return ept;
        }

        /// <summary>
        /// Same pattern for the trigger mode; -1 stays if the getter does not set it, so it never
        /// matches the mode 2 the tests wait for.
        /// </summary>
        private static int TriggerMode(int handle)
        {
            int mode = -1;
            LEConfocalDLL.LE_GetTriggerMode(ref mode, handle);
            return mode;
        }

        [Fact]
        public void ControllerParametersAreClampedAndSentByTheWorker()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1);
                ConfocalForm dev = app.Device(0);
                PropertyGrid grid = App.Get<PropertyGrid>(dev, "PPYGridDevice");
                Label status = App.Get<Label>(dev, "LBParamSetSta");
                int handle = dev.mConfocalDCMsg.mDCHandle;

                // At 1000 fps a frame leaves 1000 / 1000 - 0.16 ms for the exposure.
                App.Edit(grid, "PPY_fEptTime", 30f);
                App.Edit(grid, "PPY_fGain", 7f);
                App.Edit(grid, "PPY_strTriggerMode", "外部触发");
                App.Edit(grid, "PPY_iCounterVal", 5);
                App.Edit(grid, "PPY_iHTime", 200);
                // The wait checks only the counter value; once it reads 5, exposure, gain, trigger
                // mode and heart time are read back and compared.
                app.WaitFor(() => LEConfocalDLL.LE_GetFractionalFrequency(handle) == 5, "the parameters sent", 8000);
                // The exposure is compared to three decimal places.
                Assert.Equal(0.84f, Exposure(handle), 3);
                float gain = 0;
                int heart = 0;
                LEConfocalDLL.LE_GetGain(ref gain, handle);
                LEConfocalDLL.LE_GetHeartTime(ref heart, handle);
                // Entered 7, 外部触发 and 200 are expected back as gain 6, trigger mode 2 and heart
                // time 1000, so the gain is capped and the heart time raised while the text is
                // mapped to a mode number.
                Assert.Equal(new[] { 6f, 2, 1000 }, new[] { gain, TriggerMode(handle), heart });
                // The success text appears only after the values have been sent, so the test waits
                // for it rather than checking it at once.
                app.WaitFor(() => status.Text == "参数修改成功", "success shown");

                // An FPS of 0 is expected to be refused, and the same label switches to the
                // failure text.
                App.Edit(grid, "PPY_FPS", 0);
                app.WaitFor(() => status.Text == "参数修改失败", "failure shown");
            }
        }

        [Fact]
        public void TheTriggerModeIsReadWhenTheControllerOpens()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1);
                ConfocalForm dev = app.Device(0);
                App.Edit(App.Get<PropertyGrid>(dev, "PPYGridDevice"), "PPY_strTriggerMode", "外部触发");
                // Waiting for mode 2 on the controller makes sure the change was sent before the
                // main window closes.
                app.WaitFor(() => TriggerMode(dev.mConfocalDCMsg.mDCHandle) == 2, "the trigger mode sent", 8000);
                app.Main.Close();

                // A fresh start and open build a new ConfocalForm, and its trigger mode text is
                // expected to match the mode set before closing.
                app.Start();
                app.Open(0, 0);
                Assert.Equal("外部触发", app.Device(0).mConfocalDCMsg.PPY_strTriggerMode);
            }
        }

        [Fact]
        public void CalculationParametersOfTheChosenChannelAreSent()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1, 3);
                ConfocalForm dev = app.Device(0);
                PropertyGrid grid = App.Get<PropertyGrid>(dev, "PPYGridDevice");
                // Type index 1 switches the grid to channel parameters, and channel index 1
                // selects mAryChannelMsg[1], as Assert.Same confirms.
                App.Get<ComboBox>(dev, "CMBPPYType").SelectedIndex = 1;
                App.Get<ComboBox>(dev, "CMBPPYChannel").SelectedIndex = 1;
                Assert.Same(dev.mConfocalDCMsg.mAryChannelMsg[1], grid.SelectedObject);
                App.Edit(grid, "PPY_iPeaks", 2);
                int handle = dev.mConfocalDCMsg.mDCHandle;
                // The test expects that entry to address controller channel 3, while channel 1
                // keeps 0.
                app.WaitFor(() => LEConfocalDLL.LE_GetCalcParamInt(28, handle, 3) == 2, "the parameter sent");
                Assert.Equal(0, LEConfocalDLL.LE_GetCalcParamInt(28, handle, 1));
            }
        }

        [Fact]
        public void StartingToMeasureKeepsTheFilterSettings()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1);
                ConfocalForm dev = app.Device(0);
                ChannelMsg channel = dev.mConfocalDCMsg.mAryChannelMsg[0];
                // The filter settings are set directly on ChannelMsg, and the wait until no
                // mAryPrmChanged flag is set marks them as sent before measuring is toggled.
                channel.PPY_bBigGaussian = true;
                channel.PPY_iBigGaussian = 10;
                channel.PPY_bSmallGaussian = false;
                channel.PPY_iSmallGaussian = 2;
                app.WaitFor(() => !channel.mAryPrmChanged.Any(c => c), "the parameters sent");
                Button measure = App.Get<Button>(dev, "BTNMeasure");
                // Measuring is already running, so the first press stops it and the second starts
                // it again; all four values must come through unchanged.
                App.Press(measure);
                App.Press(measure);
                Assert.Equal(new object[] { true, 10, false, 2 }, new object[] { channel.PPY_bBigGaussian, channel.PPY_iBigGaussian, channel.PPY_bSmallGaussian, channel.PPY_iSmallGaussian });
            }
        }

        [Fact]
        public void DarkRunsOnTheWorkerAndBlocksClosingAndStopping()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1);
                ConfocalForm dev = app.Device(0);
                Button dark = App.Get<Button>(dev, "BTNDark");
                Label progress = App.Get<Label>(dev, "LBDarkSta");
                // With Hold set to the success message, the box showing it is expected to stay
                // open until Release, so the dark run is not finished while the checks below run.
                app.Hold = "Dark成功！";
                App.Press(dark);
                // The button is disabled at once, before the run ends.
                Assert.False(dark.Enabled);
                App.Press(App.Get<Button>(dev, "BTNOpenDevice"));
                App.Press(App.Get<Button>(dev, "BTNMeasure"));
                app.WaitForMessage("Dark成功！");
                // Close and stop requests made during dark are refused with their own messages,
                // recorded in the order pressed, and the device stays open.
                Assert.Equal(new[] { "正在Dark中，无法关闭设备！", "正在Dark中，无法停止测量！", "Dark成功！" }, app.Messages);
                Assert.True(dev.mbDeviceOpened);
                app.WaitFor(() => progress.Text == "Dark进度：100%", "the progress");

                app.Release();
                // Only after Release does the button come back and the progress label hide.
                app.WaitFor(() => dark.Enabled && !progress.Visible, "dark done");
            }
        }

        [Fact]
        public void SavedParametersReturnAfterReopening()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Measure(0, 0, 1);
                ConfocalForm dev = app.Device(0);
                ChannelMsg channel = dev.mConfocalDCMsg.mAryChannelMsg[0];
                int handle = dev.mConfocalDCMsg.mDCHandle;
                // Peaks 3 is saved to the configuration; 4 is then sent to the controller but not
                // saved.
                channel.PPY_iPeaks = 3;
                app.WaitFor(() => LEConfocalDLL.LE_GetCalcParamInt(28, handle, 1) == 3, "the parameter sent");
                App.Press(App.Get<Button>(dev, "BTNSaveCfg"));
                app.WaitForMessage("保存成功！");
                channel.PPY_iPeaks = 4;
                app.WaitFor(() => LEConfocalDLL.LE_GetCalcParamInt(28, handle, 1) == 4, "the unsaved parameter sent");

                // Closing and reopening the device reloads the saved configuration, so the same
                // ChannelMsg is expected to show 3 again instead of the unsaved 4.
                App.Press(App.Get<Button>(dev, "BTNOpenDevice"));
                App.Press(App.Get<Button>(dev, "BTNOpenDevice"));
                App.Press(App.Get<Button>(dev, "BTNMeasure"));
                Assert.Equal(3, channel.PPY_iPeaks);
            }
        }

        [Fact]
        public void SavingAndClearingTheCounterNeedAnOpenController()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                ConfocalForm dev = app.Device(0);
                Button save = App.Get<Button>(dev, "BTNSaveCfg");
                Assert.False(save.Enabled);
                // Raise calls the click handler directly, since PerformClick does nothing on a
                // disabled button; the handler's own check still refuses the save.
                App.Raise(save, "OnClick", EventArgs.Empty);
                App.Press(App.Get<Button>(dev, "BTNFCountesy"));
                app.WaitForMessage("操作失败！");
                Assert.Equal(new[] { "控制器未打开无法保存！", "操作失败！" }, app.Messages);

                app.Open(0, 0);
                App.Press(App.Get<Button>(dev, "BTNFCountesy"));
                app.Pump(200);
                // Once the controller is open, clearing the counter adds no message, so the count
                // stays at the two from before.
                Assert.Equal(2, app.Messages.Count);
            }
        }
    }
}

/*
 * Drives the main window's application page against simulated controllers: a dual-probe thickness
 * measurement with calibration, then a single-probe height measurement with zeroing. Each test
 * ends with the shared sampling, auto-sampling, CSV export and clear checks in Sample.
 * LEConfocalDLL.SetTarget sets the distance each simulated channel reports, and app.Measure starts
 * a device measuring. Results arrive from a worker rather than at once, so the page's text boxes
 * are polled with app.WaitFor until they show the expected value. Every test runs inside a using
 * block so the App is disposed even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeldeTor.Tests
{
    public class ApplicationPageTests
    {
        /// <summary>
        /// 取样 adds a numbered row, auto sampling adds rows every 0.2 s, the export writes them,
        /// and 清空 restarts the numbering.
        /// </summary>
        private static void Sample(App app, string tool, Func<string, bool> export, string header, string value)
        {
            DataGridView rows = App.Get<DataGridView>(app.Main, "DGV" + tool + "Rst");
            App.Press(App.Get<Button>(app.Main, "BTN" + tool + "Sample"));
            Assert.Equal(new object[] { 0, double.Parse(value) }, new[] { rows.Rows[0].Cells[0].Value, rows.Rows[0].Cells[1].Value });

            TextBox time = App.Get<TextBox>(app.Main, "TB" + tool + "Time");
            // An unparsable interval is replaced by 0.1 when the box is left, which is asserted
            // before the real 0.2 interval is typed for the auto run.
            time.Text = "abc";
            App.Raise(time, "OnLeave", EventArgs.Empty);
            Assert.Equal("0.1", time.Text);
            time.Text = "0.2";
            CheckBox auto = App.Get<CheckBox>(app.Main, "CKB" + tool + "Auto");
            auto.Checked = true;
            // One manual row plus three automatic ones gives four indexed rows. Rows with a null
            // index cell are ignored so a trailing blank row does not count, and the wait gives up
            // after 3000 ms.
            app.WaitFor(() => rows.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value != null) == 4, "three automatic samples", 3000);
            // Auto sampling is stopped before the check so no fifth row can race in; the indexes
            // must continue 0, 1, 2, 3 from the manual sample.
            auto.Checked = false;
            Assert.Equal(new object[] { 0, 1, 2, 3 }, rows.Rows.Cast<DataGridViewRow>().Take(4).Select(r => r.Cells[0].Value));

            string csv = Path.Combine(app.Dir, tool + ".csv");
            // The export delegate returns true on success, and the file holds the header followed
            // by one "index,value" line per row, for example "2,301" in the thickness run.
            Assert.True(export(csv));
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(header, lines[0]);
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i + "," + value), lines.Skip(1));

            // Clearing empties every index cell, and the next manual sample starts again at index
            // 0 rather than 4.
            App.Press(App.Get<Button>(app.Main, "BTN" + tool + "Clear"));
            Assert.DoesNotContain(rows.Rows.Cast<DataGridViewRow>(), r => r.Cells[0].Value != null);
            App.Press(App.Get<Button>(app.Main, "BTN" + tool + "Sample"));
            Assert.Equal(0, rows.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void DualProbeThicknessFollowsBothProbesAndItsCalibration()
        {
            using (App app = new App("SN-A", "SN-B"))
            {
                MainForm main = app.Start();
                // Channel 1 of SN-A sees 100 and channel 2 of SN-B sees 200, so the uncalibrated
                // thickness is their sum, 300.
                LEConfocalDLL.SetTarget("SN-A", 1, 100);
                LEConfocalDLL.SetTarget("SN-B", 2, 200);
                app.Measure(0, 0, 1);
                app.Measure(1, 1, 2);
                app.SelectTab(0);
                Button calibrate = App.Get<Button>(main, "BTNCaliTk");
                TextBox known = App.Get<TextBox>(main, "TBCaliTK");
                known.Text = "500";
                // With no controller or channel chosen, calibration is refused even though a
                // thickness was typed.
                App.Press(calibrate);
                app.WaitForMessage("未选择有效的控制器及通道或未输入标定厚度，无法标定！");

                App.Get<ComboBox>(main, "CMBAppDevice1").SelectedIndex = 0;
                App.Get<ComboBox>(main, "CMBAppChannel1").SelectedIndex = 0;
                App.Get<ComboBox>(main, "CMBAppDevice2").SelectedIndex = 1;
                // Only the channel started on the second device is offered once that device is
                // chosen.
                Assert.Equal(new[] { "通道2" }, App.Get<ComboBox>(main, "CMBAppChannel2").Items.Cast<string>());
                App.Get<ComboBox>(main, "CMBAppChannel2").SelectedIndex = 0;
                // An empty and a malformed thickness are both refused with the same warning, which
                // makes three warnings counting the first.
                known.Text = "";
                App.Press(calibrate);
                known.Text = "1.2.3";
                App.Press(calibrate);
                Assert.Equal(3, app.Messages.Count(m => m == "未选择有效的控制器及通道或未输入标定厚度，无法标定！"));

                TextBox high1 = App.Get<TextBox>(main, "TBTKHigh1");
                TextBox high2 = App.Get<TextBox>(main, "TBTKHigh2");
                TextBox thickness = App.Get<TextBox>(main, "TBMeasureTK");
                App.Get<CheckBox>(main, "CKBTKMeasure").Checked = true;
                app.WaitFor(() => thickness.Text == "300.0000", "the raw sum");
                Assert.Equal(new[] { "100.0000", "200.0000" }, new[] { high1.Text, high2.Text });

                // Calibrating against 500 flips the button to its cancel caption and makes the
                // current sum of 300 read as 500.
                known.Text = "500";
                App.Press(calibrate);
                Assert.Equal("取消标定", calibrate.Text);
                app.WaitFor(() => thickness.Text == "500.0000", "the known thickness");
                // Moving the surfaces to 103 and 198 shifts the probes by +3 and -2, so the
                // thickness becomes 500 + 3 - 2 = 501. The height boxes now show those offsets
                // rather than raw distances.
                LEConfocalDLL.SetTarget("SN-A", 1, 103);
                LEConfocalDLL.SetTarget("SN-B", 2, 198);
                app.WaitFor(() => thickness.Text == "501.0000", "the thickness after the move");
                Assert.Equal(new[] { "3.0000", "-2.0000" }, new[] { high1.Text, high2.Text });

                // Cancelling restores the raw sum, now 103 + 198 = 301, which the sampling check
                // then expects in every row.
                App.Press(calibrate);
                Assert.Equal("标定", calibrate.Text);
                app.WaitFor(() => thickness.Text == "301.0000", "the raw sum again");

                Sample(app, "TK", main.ExportTKRstToCSV, "Idx,Thickness", "301");
            }
        }

        [Fact]
        public void HeightFollowsTheProbeAndItsZero()
        {
            using (App app = new App("SN-A"))
            {
                MainForm main = app.Start();
                // Channel 2 reads 1000, and pressing zero before any controller or channel is
                // chosen only brings up a warning.
                LEConfocalDLL.SetTarget("SN-A", 2, 1000);
                app.Measure(0, 0, 2);
                app.SelectTab(0);
                Button zero = App.Get<Button>(main, "BTNSpacZero");
                App.Press(zero);
                app.WaitForMessage("请先选择有效控制器及通道！");

                App.Get<ComboBox>(main, "CMBAppDevice3").SelectedIndex = 0;
                App.Get<ComboBox>(main, "CMBAppChannel3").SelectedIndex = 0;
                App.Get<CheckBox>(main, "CKBSpacMeasure").Checked = true;
                TextBox height = App.Get<TextBox>(main, "TBSpac");
                app.WaitFor(() => height.Text == "1000.0000", "the height");

                // Zeroing takes the current 1000 as the reference, so the height reads 0 and a
                // move to 1012.5 reads 12.5.
                App.Press(zero);
                Assert.Equal("取消归零", zero.Text);
                app.WaitFor(() => height.Text == "0.0000", "the zeroed height");
                LEConfocalDLL.SetTarget("SN-A", 2, 1012.5);
                app.WaitFor(() => height.Text == "12.5000", "the move");

                // Cancelling restores the raw 1012.5, the value the samples and the CSV must then
                // carry.
                App.Press(zero);
                Assert.Equal("归零", zero.Text);
                app.WaitFor(() => height.Text == "1012.5000", "the raw height");

                Sample(app, "DT", main.ExportDTRstToCSV, "Idx,Distance", "1012.5");
            }
        }
    }
}

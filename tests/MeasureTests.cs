/*
 * Checks a device tab while it measures simulated surfaces. It covers the per-channel result grid,
 * the spectrum charts and rate label, the copy of results on the main window, the thickness mode,
 * and the chart's pointer readout, zoom and reset. A worker writes the results while the test
 * thread reads the controls, so values are polled with app.WaitFor and read through Cell, which
 * returns null until the grid is large enough. The chart test sets the axes and size itself so the
 * pointer, zoom and reset arithmetic can be traced in plain numbers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Chart;
using Label = System.Windows.Forms.Label;
using Xunit;

namespace VeldeTor.Tests
{
    public class MeasureTests
    {
        /// <summary>
        /// Returns null for a row or column the grid does not have yet, so a polling condition can
        /// call it before the worker has added columns instead of throwing.
        /// </summary>
        private static object Cell(ConfocalForm dev, int row, int col)
        {
            DataGridView grid = App.Get<DataGridView>(dev, "DGVChannelsRst");
            return row < grid.RowCount && col < grid.ColumnCount ? grid.Rows[row].Cells[col].Value : null;
        }

        [Fact]
        public void MeasuringShowsEachTickedChannelsDistanceSpectrumAndRate()
        {
            using (App app = new App("SN-A"))
            {
                MainForm main = app.Start();
                LEConfocalDLL.SetTarget("SN-A", 1, 1000);
                LEConfocalDLL.SetTarget("SN-A", 3, 2500);
                app.Measure(0, 0, 1, 3);
                ConfocalForm dev = app.Device(0);
                DataGridView grid = App.Get<DataGridView>(dev, "DGVChannelsRst");
                // A tick reads the channels one after another while the worker writes them: wait for both.
                app.WaitFor(() => 1000.0.Equals(Cell(dev, 0, 0)) && 2500.0.Equals(Cell(dev, 0, 1)), "both channels' distances");
                // Only ticked channels get a column, so channels 1 and 3 give two columns in a
                // single row.
                Assert.Equal(new[] { "通道1", "通道3" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(1, grid.RowCount);

                // The peak of a surface at 1000 um of the 0..4000 um range lies at pixel 160 of 640.
                C1Chart chart = dev.mAryC1Chart[0];
                ChartDataSeries series = chart.ChartGroups[0].ChartData.SeriesList[0];
                Assert.Equal(160.0, chart.ChartArea.AxisX.ValueLabels[0].NumericValue);
                Assert.Equal(160, Enumerable.Range(0, 640).OrderByDescending(i => series.Y[i]).First());
                // The series holds one point per pixel, and the X axis ends at 640 to match that
                // count.
                Assert.Equal(640, series.PointData.Length);
                Assert.Equal(640.0, chart.ChartArea.AxisX.Max);
                Assert.Equal("当前感光度：30.74,波峰光强：1258", chart.ChartLabels[0].Text);
                // With two channels measuring, the first two charts show and the third stays
                // hidden.
                Assert.True(dev.mAryC1Chart[1].Visible);
                Assert.False(dev.mAryC1Chart[2].Visible);
                app.WaitFor(() => App.Get<Label>(dev, "LBSPFrequency").Text == "1000fps", "the rate");

                // The main window's result grid keeps one row per channel, so channel 3's 2500
                // sits in row 2.
                DataGridView devices = App.Get<DataGridView>(main, "DGVDevicesRst");
                Assert.Equal(1000.0, devices.Rows[0].Cells[1].Value);
                Assert.Equal(2500.0, devices.Rows[2].Cells[1].Value);

                // Moving the surface during measurement updates the cell on a later tick.
                LEConfocalDLL.SetTarget("SN-A", 1, 1200.5);
                app.WaitFor(() => 1200.5.Equals(Cell(dev, 0, 0)), "the new distance");

                // Stopping resets the caption, and the rate falls to 0fps once the channels are
                // disabled.
                App.Press(App.Get<Button>(dev, "BTNMeasure"));
                Assert.Equal("开始测量", App.Get<Button>(dev, "BTNMeasure").Text);
                app.WaitFor(() => App.Get<Label>(dev, "LBSPFrequency").Text == "0fps", "the channels disabled");
            }
        }

        [Fact]
        public void MeasuringNeedsATickedChannel()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                app.Open(0, 0);
                ConfocalForm dev = app.Device(0);
                // Unticking the only ticked channel makes the start refuse with a warning and
                // leaves the caption unchanged.
                App.Get<ListView>(dev, "LVChannelSelect").Items[0].Checked = false;
                App.Press(App.Get<Button>(dev, "BTNMeasure"));
                app.WaitForMessage("启用通道数为0，无法开始测量，请勾选待启用通道！");
                Assert.Equal("开始测量", App.Get<Button>(dev, "BTNMeasure").Text);
            }
        }

        [Fact]
        public void ThicknessModeShowsBothSurfacesAndTheThickness()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                // Channel 2 sees two surfaces at 1000 and 1500 um, and mode index 1, the thickness
                // mode, is chosen before measuring starts.
                LEConfocalDLL.SetTarget("SN-A", 2, 1000, 1500);
                ConfocalForm dev = app.Device(0);
                App.Get<ComboBox>(dev, "CMBMeasureMode").SelectedIndex = 1;
                app.Measure(0, 0, 2);
                // The thickness row is 1500 - 1000 = 500, and it appears in row 2 below the two
                // height rows.
                app.WaitFor(() => 500.0.Equals(Cell(dev, 2, 0)), "the thickness");
                DataGridView grid = App.Get<DataGridView>(dev, "DGVChannelsRst");
                Assert.Equal(new[] { "高度1\n(um)", "高度2\n(um)", "厚度\n(um)" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
                Assert.Equal(1000.0, Cell(dev, 0, 0));
                Assert.Equal(1500.0, Cell(dev, 1, 0));
                Assert.True(App.Get<GroupBox>(dev, "GBTkcRaCali").Visible);
                // The main window's channel 2 row shows the thickness rather than a height.
                Assert.Equal(500.0, App.Get<DataGridView>(app.Main, "DGVDevicesRst").Rows[1].Cells[1].Value);
                // The second surface's marker sits at 1500 / 4000 * 640 = 240 pixels and draws a
                // grid line.
                Assert.Equal(240.0, dev.mAryC1Chart[0].ChartArea.AxisX.ValueLabels[1].NumericValue);
                Assert.True(dev.mAryC1Chart[0].ChartArea.AxisX.ValueLabels[1].GridLine);
            }
        }

        [Fact]
        public void TheChartShowsTheHeightUnderThePointerZoomsAndResets()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                C1Chart chart = app.Device(0).mAryC1Chart[0];
                // Fixed axes of 0..640 by 0..4000 over a 400 by 200 chart make the pointer and
                // zoom arithmetic predictable.
                chart.ChartArea.AxisX.Min = 0;
                chart.ChartArea.AxisX.Max = 640;
                chart.ChartArea.AxisY.Min = 0;
                chart.ChartArea.AxisY.Max = 4000;
                chart.Size = new System.Drawing.Size(400, 200);

                // The pointer is a quarter of the way down the 200 pixel height, so it reads 3000,
                // three quarters up the 0..4000 axis.
                App.Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 50, 0));
                Assert.Equal("高度：3000", chart.ChartLabels[1].Text);

                // A forward wheel step shrinks each span to 0.8 around the point under the
                // pointer: x becomes 320 - 0.8 * 320 = 64 to 320 + 0.8 * 320 = 576, and y becomes
                // 3000 - 0.8 * 3000 = 600 to 3000 + 0.8 * 1000 = 3800.
                App.Raise(chart, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 200, 50, 120));
                Assert.Equal(new[] { 64.0, 576.0, 600.0, 3800.0 }, new[] { chart.ChartArea.AxisX.Min, chart.ChartArea.AxisX.Max, chart.ChartArea.AxisY.Min, chart.ChartArea.AxisY.Max });

                // A backward step grows each span by 1.2 around the same point. For x, 320 - 1.2 *
                // 256 = 12.8 and 320 + 1.2 * 256 = 627.2 appear as 12 and 627; for y, 3000 - 1.2 *
                // 2400 = 120 and 3000 + 1.2 * 800 = 3960.
                App.Raise(chart, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 200, 50, -120));
                // The pointer now stands over x 320, y 3000 of the zoomed view.
                Assert.Equal(new[] { 12.0, 627.0, 120.0, 3960.0 }, new[] { chart.ChartArea.AxisX.Min, chart.ChartArea.AxisX.Max, chart.ChartArea.AxisY.Min, chart.ChartArea.AxisY.Max });

                // Releasing the right button resets both axes to a fixed default view, not to the
                // ranges the test set.
                App.Raise(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 200, 50, 0));
                Assert.Equal(new[] { 0.0, 728.0, 0.0, 3072.0 }, new[] { chart.ChartArea.AxisX.Min, chart.ChartArea.AxisX.Max, chart.ChartArea.AxisY.Min, chart.ChartArea.AxisY.Max });
            }
        }
    }
}

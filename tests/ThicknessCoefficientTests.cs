/*
 * Checks thickness measurement and its coefficient. The DLL is told the sample has surfaces at
 * 1000 and 1500 um, so the raw thickness is 500, and calibration or a loaded material coefficient
 * scales it. Thickness reads that value from the third row of DGVChannelsRst and returns NaN until
 * it exists, which keeps WaitFor polling. Dialogs are driven by app.Dialog handlers that are set
 * before pressing the button that opens them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeldeTor.Tests
{
    public class ThicknessCoefficientTests
    {
        private static double Thickness(ConfocalForm dev)
        {
            DataGridView grid = App.Get<DataGridView>(dev, "DGVChannelsRst");
            return grid.RowCount == 3 && grid.Rows[2].Cells[0].Value != null ? (double)grid.Rows[2].Cells[0].Value : double.NaN;
        }

        /// <summary>Measures the thickness of a sample with surfaces at 1000 and 1500 um on the channel.</summary>
        private static ConfocalForm MeasureThickness(App app, int channel = 1)
        {
            app.Start();
            LEConfocalDLL.SetTarget("SN-A", channel, 1000, 1500);
            // Measure mode 1 is selected before measuring starts, and the tests expect the third
            // results row to hold the thickness in that mode.
            App.Get<ComboBox>(app.Device(0), "CMBMeasureMode").SelectedIndex = 1;
            app.Measure(0, 0, channel);
            app.WaitFor(() => Thickness(app.Device(0)) == 500, "the raw thickness");
            return app.Device(0);
        }

        /// <summary>
        /// Chooses a file in the file dialog that the button opens: types its folder first, since
        /// Mono's dialog starts in the folder last used, which an earlier test may have deleted.
        /// </summary>
        private static void Choose(App app, Button open, string path)
        {
            app.Dialog = f =>
            {
                // The handler receives the dialog's form; its owner field holds the FileDialog
                // whose name box and open button are used.
                FileDialog dialog = (FileDialog)App.Field(f, "owner");
                ComboBox name = (ComboBox)App.Field(dialog, "fileNameComboBox");
                Button choose = (Button)App.Field(dialog, "openSaveButton");
                foreach (string text in new[] { Path.GetDirectoryName(path), path })
                {
                    name.Text = text;
                    choose.PerformClick();
                }
                // If the result is not OK, the failure message names the path that was not
                // accepted.
                Assert.True(f.DialogResult == DialogResult.OK, "the file dialog stayed open after choosing " + path);
            };
            App.Press(open);
        }

        [Fact]
        public void CalibratingAgainstAKnownThicknessAndSavingTheCoefficient()
        {
            using (App app = new App("SN-A"))
            {
                ConfocalForm dev = MeasureThickness(app, 2);
                Button calibrate = App.Get<Button>(dev, "BTNTkcCali");
                App.Press(calibrate);
                // An empty box and a malformed number are each refused with their own message
                // before a valid value is tried.
                app.WaitForMessage("厚度校准值不能为空，请输入！");
                TextBox known = App.Get<TextBox>(dev, "TBTKCaliData");
                known.Text = "1.2.3";
                App.Press(calibrate);
                app.WaitForMessage("厚度校准值不是有效数字，请重新输入！");
                known.Text = "250";
                App.Press(calibrate);
                app.WaitForMessage("校准成功！");
                // Calibrating the raw 500 to a known 250 gives the coefficient 0.5 that is saved
                // below.
                app.WaitFor(() => Thickness(dev) == 250, "the calibrated thickness");

                // Answer supplies Yes to any question box the save shows.
                app.Answer = DialogResult.Yes;
                TextBox name = App.Get<TextBox>(dev, "TBTKCName");
                name.Text = "glass";
                App.Press(App.Get<Button>(dev, "BTNTkcSave"));
                app.WaitForMessage("存档成功！");
                // Each saved material is one line holding its name, a tab and its coefficient.
                Assert.Equal(new[] { "glass\t0.5" }, File.ReadAllLines(App.TKC));

                // A name of 21 characters exceeds the 1 to 20 limit, so nothing is appended and
                // the file keeps its one line.
                name.Text = new string('x', 21);
                App.Press(App.Get<Button>(dev, "BTNTkcSave"));
                app.WaitForMessage("材质名称长度不合规范，请将材质名称长度确保在1~20个字以内！");
                Assert.Single(File.ReadAllLines(App.TKC));
            }
        }

        [Fact]
        public void CalibrationFailsWithoutASecondSurface()
        {
            using (App app = new App("SN-A"))
            {
                ConfocalForm dev = MeasureThickness(app);
                // With only one surface at 1000 there is no thickness to calibrate against, and
                // the message is expected to carry error code -5.
                LEConfocalDLL.SetTarget("SN-A", 1, 1000);
                App.Get<TextBox>(dev, "TBTKCaliData").Text = "250";
                App.Press(App.Get<Button>(dev, "BTNTkcCali"));
                app.WaitForMessage("校准失败，错误码：-5");
            }
        }

        [Fact]
        public void TheSettingsDialogListsTheMaterialsAndLoadsOne()
        {
            using (App app = new App("SN-A"))
            {
                // Two materials, glass at 0.5 and film at 2, are stored in a file not written by
                // this controller.
                File.WriteAllLines("other.tkc", new[] { "glass\t0.5", "film\t2" });
                ConfocalForm dev = MeasureThickness(app);
                string[] listed = null;
                app.Dialog = settings =>
                {
                    Choose(app, App.Get<Button>(settings, "BTNOpenTK"), Path.Combine(app.Dir, "other.tkc"));
                    DataGridView materials = App.Get<DataGridView>(settings, "DGVMaterialsName");
                    listed = materials.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString().TrimEnd('\0')).ToArray();
                    materials.CurrentCell = materials.Rows[1].Cells[1];
                    App.Press(App.Get<Button>(settings, "BTNLoadTK"));
                    settings.Close();
                };
                App.Press(App.Get<Button>(dev, "BTNCfgDlg"));
                Assert.Equal(new[] { "glass", "film" }, listed);
                // The mismatch warning is expected, yet the materials are still listed and one is
                // loaded.
                Assert.Equal(new[] { "选定文件与当前控制器不匹配！", "载入成功" }, app.Messages);
                Assert.Equal("film", App.Get<TextBox>(dev, "TBTKCName").Text.TrimEnd('\0'));
                // Film's coefficient of 2 turns the raw 500 into 1000.
                app.WaitFor(() => Thickness(dev) == 1000, "the thickness with the film's coefficient");
            }
        }

        [Fact]
        public void ChosenPathsAreKeptPerDevice()
        {
            using (App app = new App("SN-A", "SN-B"))
            {
                File.WriteAllText("mine.dcfg", "");
                app.Start();
                app.Dialog = settings =>
                {
                    Choose(app, App.Get<Button>(settings, "BTNOpenCfg"), Path.Combine(app.Dir, "mine.dcfg"));
                    settings.Close();
                };
                // The path is chosen only through device 1's settings dialog.
                App.Press(App.Get<Button>(app.Device(1), "BTNCfgDlg"));
                app.Main.Close();
                // With App.DCFG deleted before the restart, opening device 0 is expected to report
                // that its configuration could not be loaded, after device 1 has been opened on
                // controller 1.
                File.Delete(App.DCFG);

                app.Start();
                app.Open(1, 1);
                app.SelectTab(1);
                app.ClickController(0);
                App.Press(App.Get<Button>(app.Device(0), "BTNOpenDevice"));
                app.WaitForMessage("载入控制器配置参数失败，请确认配置文件是否与控制器匹配！");
            }
        }
    }
}

/*
 * Exercises the main menu: the password login, which raises the user grade and so changes which
 * properties the property grid offers, and the about box. Dialogs are answered through app.Dialog,
 * a callback that receives the shown form. Login and the about test set it before PerformClick and
 * read what it captured afterwards. MainForm.mUserGrad is static, so each test asserts the grade
 * it expects rather than relying on a fresh value.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Label = System.Windows.Forms.Label;

namespace VeldeTor.Tests
{
    public class MenuTests
    {
        private static ToolStripMenuItem Menu(MainForm main, int menu)
        {
            // Returns the first item under the top-level menu at the given index; in these tests
            // index 0 opens the login and index 1 the about box.
            return (ToolStripMenuItem)((ToolStripMenuItem)main.MainMenuStrip.Items[menu]).DropDownItems[0];
        }

        /// <summary>The calculation properties that the channel property grid shows.</summary>
        private static string[] Shown(App app)
        {
            // Switching the type selection away and back makes the grid reload the property set of
            // type 1, so the list reflects the current grade.
            ComboBox type = App.Get<ComboBox>(app.Device(0), "CMBPPYType");
            type.SelectedIndex = 0;
            type.SelectedIndex = 1;
            PropertyGrid grid = App.Get<PropertyGrid>(app.Device(0), "PPYGridDevice");
            // Climbs from the selected item to the root and returns the property names directly
            // under it.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null)
            {
                root = root.Parent;
            }
            return root.GridItems.Cast<GridItem>().Select(i => i.PropertyDescriptor.Name).ToArray();
        }

        /// <summary>Types each password in turn and presses OK, then Cancel unless the dialog closed.</summary>
        private static DialogResult Login(App app, params string[] passwords)
        {
            DialogResult result = DialogResult.None;
            // The callback runs while PerformClick shows the dialog, so result is already set when
            // Login returns.
            app.Dialog = f =>
            {
                // TakeWhile checks visibility again before each password, so entries after a
                // successful OK are never typed.
                foreach (string password in passwords.TakeWhile(p => f.Visible))
                {
                    App.Get<TextBox>(f, "TBPassword").Text = password;
                    App.Press(App.Get<Button>(f, "BTNOK"));
                }
                // A dialog still open after the last password is cancelled so that the menu click
                // can return.
                if (f.Visible)
                {
                    App.Press(App.Get<Button>(f, "BTNCancel"));
                }
                result = f.DialogResult;
            };
            Menu(app.Main, 0).PerformClick();
            return result;
        }

        [Fact]
        public void TheRightPasswordShowsTheAdvancedProperties()
        {
            using (App app = new App("SN-A"))
            {
                // The password is written to the INI before Start.
                File.WriteAllText("ProgramCfg.INI", "[DeviceMessage]\nPassword=confocal\n");
                app.Start();
                Assert.DoesNotContain("PPY_bBigGaussian", Shown(app));

                // An empty entry and a wrong one each leave the dialog open with their own
                // warning; the third entry closes it with OK and grade 2.
                Assert.Equal(DialogResult.OK, Login(app, "", "wrong", "confocal"));
                Assert.Equal(new[] { "密码不能为空，请输入！", "密码错误，请重新输入！" }, app.Messages);
                Assert.Equal(2, MainForm.mUserGrad);
                // Grade 2 reveals PPY_bBigGaussian but not PPY_bTMShaft.
                Assert.Contains("PPY_bBigGaussian", Shown(app));
                Assert.DoesNotContain("PPY_bTMShaft", Shown(app));

                // A failed login that ends in Cancel drops the grade back to 0, which hides the
                // advanced property again while PPY_iPeaks stays visible.
                Assert.Equal(DialogResult.Cancel, Login(app, "wrong"));
                Assert.Equal(0, MainForm.mUserGrad);
                Assert.DoesNotContain("PPY_bBigGaussian", Shown(app));
                Assert.Contains("PPY_iPeaks", Shown(app));
            }
        }

        [Fact]
        public void WithoutAPasswordKeptNoEntryMatches()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                // With no configured password, both confocal and a single space are rejected as
                // wrong; the space is not treated as an empty entry.
                Assert.Equal(DialogResult.Cancel, Login(app, "confocal", " "));
                Assert.Equal(new[] { "密码错误，请重新输入！", "密码错误，请重新输入！" }, app.Messages);
                Assert.Equal(0, MainForm.mUserGrad);
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersion()
        {
            using (App app = new App("SN-A"))
            {
                app.Start();
                string[] shown = null;
                app.Dialog = f =>
                {
                    // Captures every label on the about form before closing it with OK.
                    shown = f.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                    App.Press(App.Get<Button>(f, "BTNOK"));
                };
                Menu(app.Main, 1).PerformClick();
                // Sorting longest first keeps the assertion independent of control order.
                Assert.Equal(new[] { "光谱共焦位移传感器测量软件", "版本：1.0.0.0" }, shown.OrderByDescending(s => s.Length));
                // Pressing OK must leave no about form open.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AboutSoftForm);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeldeTor.Tests
{
    /// <summary>
    /// The program as its user meets it: MainForm built and shown as Program.Main does, in a
    /// fresh working folder, with the controllers a test connects to the driver stand-in.
    /// Message boxes, from any thread, are read into Messages and answered with Answer as
    /// they open; Dialog, when set, is handed the next other dialog.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public const string DCFG = "DeviceConfigure.dcfg";
        public const string HWC = "DeviceHighWavelength.hwc";
        public const string TKC = "DeviceTK.tkc";

        public readonly string Dir;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        public Action<Form> Dialog;
        /// <summary>A message box with this text stays open until Release.</summary>
        public string Hold;
        public MainForm Main;
        private Form mHeld;
        private Exception mFault;
        private readonly System.Windows.Forms.Timer mWatch = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly HashSet<Form> mSeen = new HashSet<Form>();
        // Mono's file dialogs start in the folder last used, which it keeps in ~/.mono/mwf_config:
        // Dispose puts back the one found here, so that no later run starts in the deleted Dir.
        private static readonly Type Config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
        private readonly object mLastFolder = Config.GetMethod("GetValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });

        /// <summary>Connects a controller with three channels for each serial, and the calibration files.</summary>
        public App(bool dongle, params string[] serials)
        {
            LEConfocalDLL.Reset();
            if (dongle)
            {
                LEConfocalDLL.PlugInDongle();
            }
            foreach (string serial in serials)
            {
                LEConfocalDLL.ConnectController(serial, 3);
            }
            Dir = Path.Combine(Path.GetTempPath(), "veldetor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Directory.SetCurrentDirectory(Dir);
            File.WriteAllText(DCFG, "");
            File.WriteAllText(HWC, "");
            mWatch.Tick += delegate { Watch(); };
            mWatch.Start();
        }

        public App(params string[] serials) : this(true, serials)
        {
        }

        public MainForm Start()
        {
            Main = new MainForm();
            Main.Show();
            Pump(300);
            return Main;
        }

        public void Dispose()
        {
            if (mHeld != null)
            {
                Release();
            }
            if (Main != null && !Main.IsDisposed)
            {
                Main.Close();
            }
            Pump(100);
            mWatch.Stop();
            LEConfocalDLL.Reset();
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Dir, true);
            if (mLastFolder == null)
            {
                Config.GetMethod("RemoveClassValue").Invoke(null, new object[] { "FileDialog", "LastFolder" });
            }
            else
            {
                Config.GetMethod("SetValue").Invoke(null, new[] { "FileDialog", "LastFolder", mLastFolder });
            }
            Check();
        }

        private void Watch()
        {
            Form[] forms;
            try
            {
                forms = Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return;
            }
            foreach (Form f in forms.Where(x => !mSeen.Contains(x) && x.IsHandleCreated))
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    mSeen.Add(f);
                    Messages.Add((string)Field(f, "msgbox_text"));
                    if (Hold == Messages.Last())
                    {
                        mHeld = f;
                        continue;
                    }
                    DialogResult answer = Answer;
                    f.BeginInvoke((Action)(() => f.DialogResult = answer));
                }
                else if (f.Modal && f.Enabled && Dialog != null)
                {
                    mSeen.Add(f);
                    Action<Form> dialog = Dialog;
                    Dialog = null;
                    f.BeginInvoke((Action)(() => Guard(f, dialog)));
                }
            }
        }

        /// <summary>A failure inside a dialog closes it and fails the test, with the first such failure, at Dispose.</summary>
        private void Guard(Form f, Action<Form> dialog)
        {
            try
            {
                dialog(f);
            }
            catch (Exception e)
            {
                mFault = mFault ?? e;
                f.Close();
            }
        }

        /// <summary>Fails with what failed inside a dialog.</summary>
        private void Check()
        {
            Exception fault = mFault;
            mFault = null;
            if (fault != null)
            {
                throw new Exception("in a dialog", fault);
            }
        }

        public void Release()
        {
            Form held = mHeld;
            Hold = null;
            mHeld = null;
            held.BeginInvoke((Action)(() => held.DialogResult = DialogResult.OK));
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                {
                    return f.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Keeps the message loop running until done, or fails after ms.</summary>
        public void WaitFor(Func<bool> done, string what, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits for the message box with this text.</summary>
        public void WaitForMessage(string text, int ms = 5000)
        {
            WaitFor(() => Messages.Contains(text), "message " + text, ms);
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Press(Control c)
        {
            Assert.True(c.Enabled, c.Name + " is enabled");
            Raise(c, "OnClick", EventArgs.Empty);
        }

        public static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        /// <summary>Sets a property of the object in a property grid, as the grid does on an edit.</summary>
        public static void Edit(PropertyGrid grid, string property, object value)
        {
            System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject)[property].SetValue(grid.SelectedObject, value);
        }

        public ConfocalForm Device(int idx)
        {
            return Main.mCfcForm[idx];
        }

        /// <summary>Clicks a tab of the main window: 0 is the application page, 1 to 4 the devices.</summary>
        public void SelectTab(int idx)
        {
            TabControl tabs = Get<TabControl>(Main, "TabControlDevice");
            tabs.SelectedIndex = idx;
            Raise(tabs, "OnClick", EventArgs.Empty);
        }

        /// <summary>Clicks a row of the controller list.</summary>
        public void ClickController(int row)
        {
            DataGridView list = Get<DataGridView>(Main, "DGViewDevice");
            list.CurrentCell = list.Rows[row].Cells[1];
            Raise(list, "OnClick", EventArgs.Empty);
        }

        /// <summary>Hands controller row to device tab idx and opens it.</summary>
        public void Open(int idx, int row)
        {
            SelectTab(idx + 1);
            ClickController(row);
            Press(Get<Button>(Device(idx), "BTNOpenDevice"));
            Assert.True(Device(idx).mbDeviceOpened, "device opened");
        }

        /// <summary>Opens and starts measuring, with the given channels (1-based) ticked.</summary>
        public void Measure(int idx, int row, params int[] channels)
        {
            Open(idx, row);
            ListView list = Get<ListView>(Device(idx), "LVChannelSelect");
            foreach (ListViewItem item in list.Items)
            {
                item.Checked = channels.Contains(item.Index + 1);
            }
            Press(Get<Button>(Device(idx), "BTNMeasure"));
            Assert.Equal("停止测量", Get<Button>(Device(idx), "BTNMeasure").Text);
        }
    }
}

/*
 * Lets the user choose three device files (controller configuration, displacement calibration and
 * thickness calibration), shows each path in a text box and saves it under the "DeviceMessage"
 * section of ProgramCfg.INI. The constructor reads the saved paths back from the INI file, and the
 * Load event copies them into the text boxes. The thickness-calibration file is loaded through the
 * native library, and its material names are listed in the grid. BTNLoadTK then asks the library
 * to select the highlighted material for the chosen channel. SetParent must run before the form
 * loads, because loading the material names reads the device handle through mParent.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VeldeTor
{
    public partial class DeviceCfgForm : Form
    {
        public string mCfgPath;
        public string mCfgName;
        public string mHWCPath;
        public string mHWCName;
        public string mTKName;
        public string mTKPath;
        public OperateINIFile mINIOpt;
        public ConfocalForm mParent;
        public int mTKCount;
        public string mCurMtlName;
        /// <summary>
        /// Shared buffer that LE_GetMaterialsName fills and FillMaterialsName reads as consecutive
        /// 20-char slots, so 10000 chars hold 500 names.
        /// </summary>
        public char[] mMrlsName = new char[10000];
        public DeviceCfgForm()
        {
            InitializeComponent();
            mINIOpt = new OperateINIFile("ProgramCfg.INI");
            mCfgName = "DeviceConfigurePath";
            mHWCName = "HWCaliPath";
            mTKName = "TKPath";
            // Needs mINIOpt and the three key names assigned above; it fills the path fields that
            // DeviceCfgForm_Load later copies into the text boxes.
            LoadCfgFromINI();
            DGVMaterialsName.Columns.Add("col1","序号");
            DGVMaterialsName.Columns.Add("col2", "材质名");
            DGVMaterialsName.RowHeadersWidth = 4;
            DGVMaterialsName.Columns[0].Width = 50;
            // The 54 pixels leave room for the 50-pixel index column plus the 4-pixel row header,
            // so the name column fills the rest of the grid.
            DGVMaterialsName.Columns[1].Width = DGVMaterialsName.Width - 54;
        }

        private void BTNOpenCfg_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFDCfg = new OpenFileDialog();
            OFDCfg.Filter = "控制器配置文件|*.dcfg";
            OFDCfg.Title = "请选择匹配的控制器配置文件";
            if (OFDCfg.ShowDialog() == DialogResult.OK )
            {
                mCfgPath = OFDCfg.FileName;
                TBDeviceCfgPath.Text = mCfgPath;
                // Puts the caret at the end so the file name, the tail of a long path, stays
                // visible.
                TBDeviceCfgPath.Select(mCfgPath.Length, 0);
                // Persisting here lets the next LoadCfgFromINI call restore this choice.
                mINIOpt.WriteString("DeviceMessage",mCfgName,mCfgPath);
            }

        }

        private void BTNOpenHWC_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFDHWC = new OpenFileDialog();
            OFDHWC.Filter = "控制器位移校准文件|*.hwc";
            OFDHWC.Title  = "请选择匹配的控制器位移校准文件";
            if (OFDHWC.ShowDialog()== DialogResult.OK)
            {
                mHWCPath = OFDHWC.FileName;
                TBDeviceHWCPath.Text = mHWCPath;
                TBDeviceHWCPath.Select(mHWCPath.Length, 0);
                mINIOpt.WriteString("DeviceMessage", mHWCName, mHWCPath);
            }

        }

        private void DeviceCfgForm_Load(object sender, EventArgs e)
        {
            TBDeviceCfgPath.Text = mCfgPath;
            TBDeviceHWCPath.Text = mHWCPath;
            TBDeviceTKPath.Text = mTKPath;

            LoadMaterialsNameToGrid();
 
        }
        public void LoadCfgFromINI()
        {
            // The third argument is the fallback used when the key is absent from the INI file.
            mCfgPath = mINIOpt.ReadString("DeviceMessage", mCfgName, "DeviceConfigure.dcfg");
            mHWCPath = mINIOpt.ReadString("DeviceMessage", mHWCName, "DeviceHighWavelength.hwc");
            mTKPath = mINIOpt.ReadString("DeviceMessage", mTKName, "DeviceTK.tkc");
        }
        public void SetParent(ConfocalForm parent)
        {
            mParent = parent;
            CMBChannel.Items.Clear();
            // Entry i reads as channel i+1; BTNLoadTK_Click adds 1 to SelectedIndex to recover
            // that 1-based channel number.
            for (int i = 0; i < mParent.mConfocalDCMsg.mSpecCfgHead.iChannels; i++)
            {
                CMBChannel.Items.Add("通道" + (i+1).ToString());
            }
            if (mParent.mConfocalDCMsg.mSpecCfgHead.iChannels>0)
            {
                CMBChannel.SelectedIndex = 0;
            }

        }

        private void BTNOpenTK_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFDTK = new OpenFileDialog();
            OFDTK.Filter = "控制器厚度校准文件|*.tkc";
            OFDTK.Title = "请选择匹配的控制器厚度校准文件";
            if (OFDTK.ShowDialog() == DialogResult.OK)
            {
                mTKPath = OFDTK.FileName;
                TBDeviceTKPath.Text = mTKPath;
                TBDeviceTKPath.Select(mTKPath.Length, 0);
                mINIOpt.WriteString("DeviceMessage", mTKName, mTKPath);
                // A new thickness file changes the material list, so the grid is rebuilt.
                LoadMaterialsNameToGrid();
            }
        }
        public void FillMaterialsName(char [] MrlsName,int count)
        {
            DGVMaterialsName.Rows.Clear();
            char[] temp = new char[20];
            for (int i = 0; i < count; i++)
            {
                DGVMaterialsName.Rows.Add();
                DGVMaterialsName.Rows[i].Cells[0].Value = i + 1;
                Array.Clear(temp,0,20);
                // Slot i starts at i*20; for example, i = 2 copies chars 40 to 59. Shorter names
                // keep their trailing '\0' padding in the resulting string.
                Array.Copy(MrlsName, i * 20, temp, 0, 20);
                DGVMaterialsName.Rows[i].Cells[1].Value = new string(temp);
            }
        }

        private void BTNLoadTK_Click(object sender, EventArgs e)
        {
            if (DGVMaterialsName.CurrentRow == null)
            {
                return;
            }
            int row = DGVMaterialsName.CurrentRow.Index;
            int Channel = CMBChannel.SelectedIndex + 1;
            // The selected material name is passed to the library inside the StringBuilder; a
            // return value of 1 means success.
            StringBuilder errmsg = new StringBuilder(DGVMaterialsName.Rows[row].Cells[1].Value.ToString());
            int iReturn = LEConfocalDLL.LE_SelectTKCaliData(errmsg, mParent.mConfocalDCMsg.mDCHandle, Channel, null, null);
            if (iReturn == 1)
            {
                mCurMtlName = DGVMaterialsName.Rows[row].Cells[1].Value.ToString();
                MessageBox.Show("载入成功");
            }
            else
            {
                MessageBox.Show("载入失败");
            }



        }
        public void LoadMaterialsNameToGrid()
        {
            // Loads nothing unless a device handle is open (positive) and a thickness path is set.
            if (mParent.mConfocalDCMsg.mDCHandle > 0 && "" != mTKPath)
            {
                int iReturn = 0;
                StringBuilder errmsg = new StringBuilder(mTKPath);
                // Loads the file for channel 1 and sets mTKCount to the number of materials; a
                // return value of 1 means success.
                iReturn = LEConfocalDLL.LE_LoadTKCalibrationData(ref mTKCount, errmsg, mParent.mConfocalDCMsg.mDCHandle, 1, null, null);
                if (iReturn == 1)
                {
                    iReturn = LEConfocalDLL.LE_GetMaterialsName(mMrlsName, mTKCount, mParent.mConfocalDCMsg.mDCHandle, 1, null, null);
                    if (iReturn == 1)
                    {
                        FillMaterialsName(mMrlsName, mTKCount);
                    }

                }
                else
                {
                    MessageBox.Show("选定文件与当前控制器不匹配！");
                }
            }
        }
    }
}

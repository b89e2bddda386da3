/*
 * A WinForms main window for a confocal displacement sensor program. It hosts four ConfocalForm
 * children on tabs 1 to 4, with the measurement page at tab 0, and lists the controllers that
 * LEConfocalDLL reports. A background thread repeatedly stops, reconfigures, restarts and averages
 * acquisition on every open, capturing child. The 200 ms TMDistance timer copies those averages
 * into the selected child, into the multi-device grid, and into two derived measurements:
 * two-probe thickness and single-probe height. Flags on the child forms (mbDeviceOpened,
 * mbCaptureData, mbDark, mbTKCali) are shared between the UI thread and the background thread. On
 * shutdown the thread flag is cleared before the controllers are closed and the DLL is released.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace VeldeTor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Child i is shown on tab i+1, so every tab index k of 1 or more maps to mCfcForm[k-1].
        /// </summary>
        public ConfocalForm[] mCfcForm = new ConfocalForm[4];//子窗口
        public ApplicationForm mAltForm = new ApplicationForm();//子窗口

        /// <summary>
        /// Set to 2 when the password dialog returns OK, and to 0 otherwise. Because it is static,
        /// it is one value shared by every MainForm.
        /// </summary>
        public static int mUserGrad ;

        /// <summary>
        /// 0 means the measurement page is selected, and 1 to 4 mean a device tab. The start value
        /// of 1 is re-selected at the end of Load.
        /// </summary>
        public int mTabSelectIdx = 1;//当前TabControl选择的窗口序号

        private int mDeviceCnt; //控制器数量
        /// <summary>
        /// Indexed by row in the controller list. EventOpenDevice sets an entry when a child opens
        /// the controller whose serial sits in that slot.
        /// </summary>
        public bool[] mAryDeviceUsed = new bool[10]; //被使用标识
        /// <summary>
        /// Slots 0 to 3 hold "0" to "3" from the constructor until a controller listing overwrites
        /// them.
        /// </summary>
        public string[] mAryDeviceSN = new string[10]; //控制器序列号
        /// <summary>
        /// Serial number buffer filled by LE_GetSpecSN. It holds 32 chars per controller, for the
        /// ten controllers that mAryDeviceSN has slots for.
        /// </summary>
        private char[] mAryCharDeviceSN = new char[10 * 32]; //SDK返回的序列号

        /// <summary>
        /// Only element 0 is read by ThreadGetRstData, as its loop condition; FormClosing clears it
        /// to end the thread.
        /// </summary>
        private bool[] mAryThreadRunning = new bool[10]; //线程运行
 
        private int miLEState = 0;
        /// <summary>
        /// Holds the result of the most recent DLL call that returned a bool: init, or the serial
        /// query.
        /// </summary>
        private bool mbLEState = false;

        //应用
        private AppTKMeasure mAppTKMeasure = new AppTKMeasure();//厚度测量
        /// <summary>
        /// The names "设备1" to "设备4" are set in Load. They are the same strings InitAppControls puts
        /// in the device combo boxes, so FindDeviceIdx can map combo text back to a child index.
        /// </summary>
        public string[] mAryDCName = new string[4];//设备名称

        private AppSpacMeasure mAppSpacMeasure = new AppSpacMeasure();//高度测量

        public OperateINIFile mINIOrdinary; //INI操作类共用 

        /// <summary>
        /// Overwritten from the INI in Load. The logo is then shown only if the stored value is 8.
        /// </summary>
        private bool mbVisibleLog = true;

        public MainForm()
        {
          
            // The designer controls are created before the child forms, because Load later needs
            // both.
            InitializeComponent();

            for (int i = 0; i < 4; i++)
            {
                // Each child reads its own device configuration from the INI by index. It starts
                // with an empty serial, so it is bound to no controller until SetDeviceSN is
                // called.
                mCfcForm[i] = new ConfocalForm();
                mCfcForm[i].mConfocalIdx = i;
                mCfcForm[i].mConfocalDCMsg.mDeviceSN = "";
                mAryDeviceSN[i] = i.ToString();

                mCfcForm[i].LoadDeviceCfgFromINI(i);
            }

            // The shared INI object must exist before Load calls LoadOrdinaryParamFromINI.
            mINIOrdinary = new OperateINIFile("ProgramCfg.INI");
        }

        //加载子窗口
        public bool LoadSubConfocalForm(ConfocalForm cfcForm, int tabIdx = 0)
        {

            // The offset of 1 skips the measurement page at tab 0, so child 0 lands on tab 1.
            // Selecting the tab first makes SelectedTab the page that receives the form below.
            this.TabControlDevice.SelectTab((tabIdx + 1));
            this.TabControlDevice.TabPages[(tabIdx + 1)].BackColor = Color.FromArgb(192, 255, 192);
            this.TabControlDevice.TabPages[(tabIdx + 1)].ForeColor = Color.Blue;

            cfcForm.FormBorderStyle = FormBorderStyle.None;   
            cfcForm.Dock = DockStyle.Fill;
            // A form must stop being top-level before it can take a control as its Parent, so this
            // line must stay ahead of the Parent assignment.
            cfcForm.TopLevel = false;
            cfcForm.Show();
            cfcForm.Parent = this.TabControlDevice.SelectedTab;

            return true;
        }

        //加载子窗口
        public bool LoadSubApplicationForm(ApplicationForm altForm, int tabIdx = 0)
        {
            // Unlike LoadSubConfocalForm, the tab index is used as given, with no offset.
            this.TabControlDevice.SelectTab((tabIdx));
            this.TabControlDevice.TabPages[(tabIdx)].BackColor =  Color.FromArgb(192, 255, 192);
            this.TabControlDevice.TabPages[(tabIdx)].ForeColor = Color.Blue;

            altForm.FormBorderStyle = FormBorderStyle.None;
            altForm.Dock = DockStyle.Fill;
            altForm.TopLevel = false;
            altForm.Show();
            altForm.Parent = this.TabControlDevice.SelectedTab;

            return true;
        }

        //初始化DataGridView显示控制柜序列号状态
        public void InitDGViewControl(DataGridView DGView, int rows)
        {

            // Works on the form's own DGViewDevice field and rebuilds it with one row per
            // controller. Row headers are numbered from 0 here, and FillDeviceSNDGView renumbers
            // them from 1.
            this.DGViewDevice.Rows.Clear();
            this.DGViewDevice.ReadOnly = true;
            this.DGViewDevice.Width = 167;
            this.DGViewDevice.RowHeadersWidth = 20;
            this.DGViewDevice.Columns[0].Width = 40;
            this.DGViewDevice.Columns[1].Width = 105;
            this.DGViewDevice.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            this.DGViewDevice.Columns[0].Resizable = DataGridViewTriState.False;
            this.DGViewDevice.Columns[1].Resizable = DataGridViewTriState.False;

            for (int i = 0; i < rows; i++)
            {
                this.DGViewDevice.Rows.Add();
                this.DGViewDevice.Rows[i].Cells[1].Value = "";
                this.DGViewDevice.Rows[i].HeaderCell.Value = i.ToString();
            }
        }

        //填充DataGridView显示控制柜序列号状态
        public void FillDeviceSNDGView(DataGridView DGViewDevice, ref string[] deviceSN, int cnt)
        {
            // Fills only the first cnt rows. Column 1 receives the serial text, which
            // DGViewDevice_Click later passes to SetDeviceSN.
            for (int i = 0; i < cnt; i++)
            {
                DGViewDevice.Rows[i].Cells[1].Value = deviceSN[i];
                DGViewDevice.Rows[i].HeaderCell.Value = (i+1).ToString();
            }
        }

        //清空DataGridView显示控制柜序列号状态
        public void ClearDeviceSNDGView(DataGridView DGViewDevice)
        {
            // Blanks the serial column but keeps the rows and their check marks.
            int rows = DGViewDevice.RowCount;
            for (int i = 0; i < rows; i++)
            {
                DGViewDevice.Rows[i].Cells[1].Value = "";
            }

        }
        //加载窗口
        private void MainForm_Load(object sender, EventArgs e)
        {
            //将所有窗口和Tab控件关联

            LoadSubConfocalForm(this.mCfcForm[0], 0);
            // Each call selects its tab in turn, so after this block the last device tab is
            // selected.
            LoadSubConfocalForm(this.mCfcForm[1], 1);
            LoadSubConfocalForm(this.mCfcForm[2], 2);
            LoadSubConfocalForm(this.mCfcForm[3], 3);

            // Loading selects each device tab in turn, so the stored tab is re-selected
            // afterwards. The selection is followed only from here on, so mBeSelected changes
            // only when the user picks a tab, by mouse or keyboard.
            this.TabControlDevice.SelectTab(this.mTabSelectIdx);
            this.TabControlDevice.SelectedIndexChanged += new System.EventHandler(this.TabControlDevice_Click);

            // The thickness and height sample grids each get a two-column layout, index and
            // result, before any sample can be written.
            InitDGVRst(ref DGVTKRst);
            InitDGVRst(ref DGVDTRst);

            //建立所有窗口与MainForm关联的事件解析函数
            RelevanceEventFun();

            //初始化DLL
            mbLEState = LEConfocalDLL.LE_InitDLL();
            // A failed init is only reported to the user. The controller count and serial queries
            // below still run.
            if (!mbLEState)
            {
                MessageBox.Show("传感器驱动初始化失败，请检查当前PC是否安装好驱动程序并已连接匹配加密狗！");
            }


            // The serial buffer has 32 chars for each of 10 controllers. The count returned here
            // sets how many of those blocks get decoded.
            mDeviceCnt = LEConfocalDLL.LE_GetSpecCount();  
            mbLEState = LEConfocalDLL.LE_GetSpecSN(mAryCharDeviceSN, mDeviceCnt);
            
            if (mDeviceCnt > 0)
            {
                InitDGViewControl(DGViewDevice, mDeviceCnt);//初始化状态显示框

                char[] DeviceSN = new char[32];
                String strDeviceSN = null;
                for (int i = 0; i < mDeviceCnt; i++)
                {
                    // Controller i's serial is the 32-char block starting at i*32; for example,
                    // controller 2 uses chars 64 to 95.
                    Array.Copy(mAryCharDeviceSN, i*32, DeviceSN, 0, 32);
                    strDeviceSN = new string(DeviceSN);
                    // IndexOf returns -1 when the block has no terminator and 0 when the serial is
                    // empty. In both cases the test below fails and the slot keeps its earlier
                    // value.
                    int idx = strDeviceSN.IndexOf("\0");
                    if (idx > 0)
                    {
                        // Keeps idx+1 chars, so the stored serial includes the terminator. The
                        // grid shows this same string, and later hands it to SetDeviceSN.
                        mAryDeviceSN[i] = strDeviceSN.Substring(0, idx + 1);
                    }//如果存在"\0"的情况
                }
                DeviceSN = null;
                //填充DataGridView
                FillDeviceSNDGView(DGViewDevice, ref mAryDeviceSN, mDeviceCnt);
            }


            // The flag must be set before Start, or the loop condition is false at once and the
            // thread exits. A new Thread is a foreground thread, so the process keeps running
            // until this flag is cleared.
            mAryThreadRunning[0] = true;
            Thread data = new Thread(this.ThreadGetRstData);
            data.Start();

            //定义默认设备名称
            for (int i = 0; i < 4;i++ )
            {
                mAryDCName[i] = "设备" + (i + 1).ToString();
            }
            //应用默认参数
            mAppTKMeasure.InitParam();
            // This replaces the designer's "1000". The box is read as seconds, so auto-sampling
            // would run every 100 s.
            this.TBTKTime.Text = "100";

            LoadOrdinaryParamFromINI();//加载INI中的通用参数

            this.PTBLog.Visible = mbVisibleLog;

           // Builds 4 devices × 3 channels, which gives 8 columns and 3 rows. TMDistance_Tick's
           // bounds check relies on this shape.
           ResetDGVDevicesRst(ref DGVDevicesRst, 4, 3);
        }

        //双击设备状态框，显示对应选择的设备
        private void DGViewDevice_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, for example when no controller was
            // found.
            if (this.DGViewDevice.CurrentRow == null)
            {
                return;
            }

            // The row index is the controller index in mAryDeviceSN and mAryDeviceUsed.
            int deviceIdx = this.DGViewDevice.CurrentRow.Index;

            //如果设备空闲才能获取序列号
            if (0 < this.mTabSelectIdx && !(mAryDeviceUsed[deviceIdx]) && !(mCfcForm[mTabSelectIdx-1].mbDeviceOpened) )
            {
                mCfcForm[mTabSelectIdx-1].SetDeviceSN(this.DGViewDevice.Rows[deviceIdx].Cells[1].Value.ToString());
            
            }
        }

        //Tab选择事件
        private void TabControlDevice_Click(object sender, EventArgs e)
        {
            // Runs both on a tab Click, wired in the designer, and on SelectedIndexChanged, hooked
            // in Load. Index 0 marks every child as not selected. Index 2, for example, marks only
            // mCfcForm[1] as selected.
            this.mTabSelectIdx = this.TabControlDevice.SelectedIndex;

            for (int i = 0; i < 4; i++)
            {
                if (i != this.mTabSelectIdx - 1)
                {
                    this.mCfcForm[i].mBeSelected = false;
                }
                else
                {
                    this.mCfcForm[i].mBeSelected = true;
                }
            }
        }

        //初始化各设备的参数
        public void InitMemberParam()
        {
            for (int i = 0; i < 10;i++)
            {
                this.mAryDeviceUsed[i] = false;
                this.mAryThreadRunning[i] = false;
            }

        }

        //关联的事件函数
        public void RelevanceEventFun()
        {
            // Each child raises eventOpenDevice when its device state changes. EventOpenDevice
            // then updates the controller grid and the application combo boxes.
            for (int i = 0; i < 4; i++)
            {
                this.mCfcForm[i].eventOpenDevice += new ConfocalForm.DlgOpenDevice(EventOpenDevice);
                
            }

        }

        //子窗口通知主窗口设备已打开
        public void EventOpenDevice(Object cfcForm)
        {
            // Only the first 4 serial slots are compared. A match writes the child's open state
            // into mAryDeviceUsed and the check column of the same row, so that row must exist in
            // DGViewDevice.
            ConfocalForm confocalForm = (ConfocalForm)cfcForm;//转换成目标窗口类型
            
            for (int i = 0; i < 4;i++)
            {
                if(confocalForm.mConfocalDCMsg.mDeviceSN == this.mAryDeviceSN[i])
                {
                    if (confocalForm.mbDeviceOpened)
                    {
                        mAryDeviceUsed[i] = true;
                        DGViewDevice.Rows[i].Cells[0].Value = true;
                    }
                    else
                    {
                        mAryDeviceUsed[i] = false;
                        DGViewDevice.Rows[i].Cells[0].Value =false;
                    }
                }
            }

            // Rebuilt on every open or close, so the application pages offer only devices that are
            // currently open.
            InitAppControls();

        }

        //刷新设备
        private void BTNRefreshDevice_Click(object sender, EventArgs e)
        {
            // A refresh is refused while any child has a device open, because rebuilding the list
            // would lose the serials those children were bound to.
            for (int i = 0; i < 4; i++)
            {
                if (mCfcForm[i].mbDeviceOpened)
                {
                    MessageBox.Show("有设备正在使用中，请先关闭再执行刷新操作！");

                    return;
                }
            }

            // The button stays disabled while the DLL is queried, then is re-enabled at the end.
            // The decoding below is the same as in Load.
            this.BTNRefreshDevice.Enabled = false;
            this.DGViewDevice.Rows.Clear();
            mDeviceCnt = LEConfocalDLL.LE_GetSpecCount();
            mbLEState = LEConfocalDLL.LE_GetSpecSN(mAryCharDeviceSN, mDeviceCnt);

            if (mDeviceCnt > 0)
            {
                InitDGViewControl(DGViewDevice, mDeviceCnt);//初始化状态显示框

                char[] DeviceSN = new char[32];
                String strDeviceSN = null;
                for (int i = 0; i < mDeviceCnt; i++)
                {
                    Array.Copy(mAryCharDeviceSN, i * 32, DeviceSN, 0, 32);
                    strDeviceSN = new string(DeviceSN);
                    int idx = strDeviceSN.IndexOf("\0");
                    if (idx > 0)
                    {
                        mAryDeviceSN[i] = strDeviceSN.Substring(0, idx + 1);
                    }//如果存在"\0"的情况
                    strDeviceSN = null;
                }
                DeviceSN = null;
                //填充DataGridView
                FillDeviceSNDGView(DGViewDevice, ref mAryDeviceSN, mDeviceCnt);
            }
            this.BTNRefreshDevice.Enabled = true;
        }


        //定时测量
        private void TMDistance_Tick(object sender, EventArgs e)
        {
            // Tab 0, the measurement page, gives -1 here, so the per-device display update is
            // skipped and only the grid and application results are refreshed.
            int devIdx = this.mTabSelectIdx-1;

            if (devIdx >= 0)
            {
                //首先判断测量模式是否改变，如果改变则修改窗口参数
                mCfcForm[devIdx].CheckChangeMeasureMode(); 

                //刷新当前窗口里的结果状态
                for (int i = 0; i < mCfcForm[devIdx].mLstUsedChannels.Count; i++)
                {
                    // In distance mode each channel shows one value in slot 0. In thickness mode,
                    // slots 0 and 1 show the two DT values, slot 2 shows the result, and a second
                    // wavelength label is set.
                    if (mCfcForm[devIdx].mConfocalDCMsg.mMeasureMode == MeasureMode.MM_DISTANCE)
                    {
                        mCfcForm[devIdx].WrightChannelRst(mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgRst, i, 0);
                    }
                    else if (MeasureMode.MM_THICKNESS == mCfcForm[devIdx].mConfocalDCMsg.mMeasureMode)
                    {
                        mCfcForm[devIdx].WrightChannelRst(mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgDT[0], i, 0);
                        mCfcForm[devIdx].WrightChannelRst(mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgDT[1], i, 1);
                        mCfcForm[devIdx].WrightChannelRst(mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgRst, i, 2);

                        //厚度状态下显示波长
                        mCfcForm[devIdx].mAryC1Chart[i].ChartArea.AxisX.ValueLabels[1].NumericValue
                            = mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgWave[1];

                    }
                    // Runs in both modes: the first wavelength label, the intensity curve and the
                    // sensitivity/peak caption are updated for every used channel.
                    mCfcForm[devIdx].mAryC1Chart[i].ChartArea.AxisX.ValueLabels[0].NumericValue
                        = mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgWave[0];

                    //更新Chart内容
                    mCfcForm[devIdx].mAryC1Chart[i].ChartGroups[0].ChartData.SeriesList[0].Y.CopyDataIn(mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceItn);
                    mCfcForm[devIdx].mAryC1Chart[i].ChartLabels[0].Text = "当前感光度：" + mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgUnitRa.ToString("0.00") +
                                                                           ",波峰光强：" + mCfcForm[devIdx].mConfocalDCMsg.mAryChannelMsg[i].mAvgItn[0].ToString();

                    mCfcForm[devIdx].RefreshControlSta();        
                }

                //显示当前控制柜的采样频率
                int freq = 0;
                // The sample frequency is read from the controller through its handle on each
                // tick, then displayed on the child.
                LEConfocalDLL.LE_GetCurrentSampleFrequency(ref freq, mCfcForm[devIdx].mConfocalDCMsg.mDCHandle);
                this.mCfcForm[devIdx].mCurSpFrequency = freq;
                this.mCfcForm[devIdx].DisplaySpFrequency();

                this.mCfcForm[devIdx].UpdateParamChange();
            }

            //查看当前是否有控制器在测量，如果有则在多设备结果界面显示测量结果
            for (int i = 0; i < 4;i++)
            {
                // This runs for every open device, not just the selected tab, so the summary grid
                // tracks all controllers at once.
                if (mCfcForm[i].mbDeviceOpened)
                {
                    for (int j = 0; j < mCfcForm[i].mUsedChannels;j++)
                    {
                        // PPY_iChannelIdx starts at 1. For example, device 2 channel 3 writes row
                        // 2, column 5 (2*2+1). Channels or devices outside the 3-row, 8-column
                        // grid are skipped.
                        int chnIdx = mCfcForm[i].mConfocalDCMsg.mAryChannelMsg[j].PPY_iChannelIdx;

                        if ((chnIdx - 1) >= 0 && (chnIdx - 1) < DGVDevicesRst.RowCount && (i * 2 + 1) < DGVDevicesRst.ColumnCount)
                        {
                            this.DGVDevicesRst.Rows[chnIdx - 1].Cells[i * 2 + 1].Value = mCfcForm[i].mConfocalDCMsg.mAryChannelMsg[j].mAvgRst;
                        }
                    }

                    //暗处理
                    if (mCfcForm[i].mbDark)
                    {
                        mCfcForm[i].DisplayDarkRate();
                    
                    }
                }
            }


            //应用测量

            //厚度测量
            if (mAppTKMeasure.CheckParamLegitimate())
            {
                // Each probe height is its current averaged reading minus the reading captured at
                // calibration. Before calibration, or after it is cancelled, the references are 0,
                // so the raw readings are used.
                mAppTKMeasure.mHigh[0] = mCfcForm[mAppTKMeasure.mDCIdx[0]].mConfocalDCMsg.mAryChannelMsg[mAppTKMeasure.mChannelIdx[0]].mAvgRst - mAppTKMeasure.mRefDistance[0];
                mAppTKMeasure.mHigh[1] = mCfcForm[mAppTKMeasure.mDCIdx[1]].mConfocalDCMsg.mAryChannelMsg[mAppTKMeasure.mChannelIdx[1]].mAvgRst - mAppTKMeasure.mRefDistance[1];

                TBTKHigh1.Text = mAppTKMeasure.mHigh[0].ToString("###0.###0");
                TBTKHigh2.Text = mAppTKMeasure.mHigh[1].ToString("###0.###0");

                // For example, with a calibrated thickness of 100 and probe heights of 2 and 1.5,
                // the result is 100 + 2 + 1.5 = 103.5.
                mAppTKMeasure.mRealTk = mAppTKMeasure.mHigh[0] + mAppTKMeasure.mHigh[1] + mAppTKMeasure.mRefTk;

                this.TBMeasureTK.Text = mAppTKMeasure.mRealTk.ToString("###0.###0");

                //厚度测量进行取样
                if (this.mAppTKMeasure.mbSample)
                {
                    // mbSample is a bool that this 200 ms tick consumes. However often the auto
                    // timer fires between two ticks, it adds at most one row per tick.
                    WriteTKRst(ref DGVTKRst, this.mAppTKMeasure.miSampleIdx, this.mAppTKMeasure.mRealTk);
                    this.mAppTKMeasure.miSampleIdx++;
                    this.mAppTKMeasure.mbSample = false;
                }
            
            }

            //高度测量
            if (mAppSpacMeasure.CheckParamLegitimate())
            {
                // The height is the current average minus the zero reference captured by
                // BTNSpacZero.
                mAppSpacMeasure.mRealSpac = mCfcForm[mAppSpacMeasure.mDCIdx].mConfocalDCMsg.mAryChannelMsg[mAppSpacMeasure.mChannelIdx].mAvgRst - mAppSpacMeasure.mRefDistance;

                this.TBSpac.Text = mAppSpacMeasure.mRealSpac.ToString("###0.###0");

                //高度测量进行取样
                if (this.mAppSpacMeasure.mbSample)
                {
                    WriteTKRst(ref DGVDTRst, this.mAppSpacMeasure.miSampleIdx, this.mAppSpacMeasure.mRealSpac);
                    this.mAppSpacMeasure.miSampleIdx++;
                    this.mAppSpacMeasure.mbSample = false;
                }

            }
        }


        //采集数据线程
        public void ThreadGetRstData()
        {
            bool nResult = false; //执行结果
            // One entry per child. An entry is true while that child's started acquisition has not
            // yet reported finished.
            bool[] aryGetRstState = {false,false,false,false}; //是否成功采集标志
            int faultCnt = 0;//容错计时;

            // Each pass has three steps: restart acquisition on every open, capturing child; wait
            // for all of them; then average.
            while (mAryThreadRunning[0]) //循环条件
            {
               
                for (int i = 0; i < 4;i++) //检测线程是否开启标志
                {
                    if (this.mCfcForm[i].mbDeviceOpened && this.mCfcForm[i].mbCaptureData)
                    {
                        // Acquisition is stopped before dark capture, parameter changes or
                        // calibration are applied. Those steps run between stop and start, so the
                        // next capture uses them.
                        nResult = this.mCfcForm[i].StopGetMeasureData(); //先停止再发送采集指令
                       

                        // mbDark and mbTKCali are set by the child form and cleared here after
                        // their one-time action, so each request runs once.
                        if (this.mCfcForm[i].mbDark) //暗处理
                        {
                            nResult = this.mCfcForm[i].CaptureDarkData();
                            this.mCfcForm[i].mbDark = false;
                        }
                        this.mCfcForm[i].ChangeDeviceParam();//刷新设备
                        this.mCfcForm[i].ChangeCalcParam();//刷新算法处理

                        if (this.mCfcForm[i].mbTKCali)//厚度标定
                        {
                            this.mCfcForm[i].CalicTKRa();
                            this.mCfcForm[i].mbTKCali = false;

                        }

                        // Only a successful start puts the child in the waiting set; a failed
                        // start is not waited for.
                        nResult = this.mCfcForm[i].StartGetDeviceMeasureData(true); //发送开启数据指令

                        if (nResult)
                        {
                            aryGetRstState[i] = true; //等待获取数据
                        }
                        else
                        {
                            aryGetRstState[i] = false;
                        }
    
                    }
                    else
                    {
                        aryGetRstState[i] = false;
                    }
                }
                // Resets the timeout counter for the wait below.
                faultCnt = 0;
                //判断数据是否上传成功
                while (aryGetRstState[0] || aryGetRstState[1] || aryGetRstState[2] || aryGetRstState[3])
                {
                    // Polls every 20 ms. A child leaves the waiting set when
                    // CheckDeviceMeasureFinish reports done.
                    Thread.Sleep(20);

                    //只要有一个控制器没有采集到就继续
                    for (int i = 0; i < 4;i++ )
                    {
                        if (aryGetRstState[i] && this.mCfcForm[i].CheckDeviceMeasureFinish())
                        {
                            aryGetRstState[i] = false;
                        }
                    }

                    faultCnt++;
                    // faultCnt reaches 7 on the seventh pass, so the wait gives up after about 7 ×
                    // 20 = 140 ms of sleeps, even if some child has not finished.
                    if (faultCnt > 6) //容错0.02*7秒
                    {
                        break;
                    }

                }

                //算法
                for (int i = 0;i< 4;i++)
                {
                    // Averages are computed for every open, capturing child, including one that
                    // timed out above. Each used channel j is passed with its channel number from
                    // mLstUsedChannels.
                    if (this.mCfcForm[i].mbDeviceOpened && this.mCfcForm[i].mbCaptureData)
                    {
                        for(int j = 0 ;j < this.mCfcForm[i].mLstUsedChannels.Count;j++)
                        {
                            this.mCfcForm[i].CalcDeviceMeasureAvgData(j, this.mCfcForm[i].mLstUsedChannels[j]);
                        }

                     }

                }


            }


        }

        //关闭程序
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag lets the collection loop exit. The 500 ms pause gives it time to
            // finish its current pass before the handles it uses are closed.
            mAryThreadRunning[0] = false;
            Thread.Sleep(500);

            CloseAllConfocalDC(ref mCfcForm, 4);

            // The DLL is released only after every open controller has been closed.
            LEConfocalDLL.LE_UnInitDLL();
        }

        //关闭所有已经打开的控制器
        private void CloseAllConfocalDC(ref ConfocalForm[] CFForm, int cnt)
        {
            for (int i = 0; i < cnt; i++)
            {
                if (CFForm[i].mbDeviceOpened)
                {
                    // mbDeviceOpened is cleared before LE_Close, so the thread and the timer stop
                    // treating the device as open.
                    CFForm[i].mbDeviceOpened = false;
                    LEConfocalDLL.LE_Close(ref CFForm[i].mConfocalDCMsg.mDCHandle);
                }

            }
        }

        //用户账号
        private void TSMReLoad_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after use. Any result other than OK sets the user level back
            // to 0.
            ReloadForm f2 = new ReloadForm();

            if (DialogResult.OK == f2.ShowDialog())
            {
                mUserGrad = 2;
            }
            else
            {
                mUserGrad = 0;
            }
            f2.Dispose();

        }
        //==================应用区域==================    
        //初始化应用中的控制器选择控件内容
        private void InitAppControls()
        {
            // Only open devices are listed, so a combo's position need not equal the device index.
            // The selection handlers look the index up by name instead.
            this.CMBAppDevice1.Items.Clear();
            this.CMBAppDevice2.Items.Clear();
            this.CMBAppDevice3.Items.Clear();

            for (int i = 0; i < 4;i++)
            {
                if (this.mCfcForm[i].mbDeviceOpened)
                {
                    this.CMBAppDevice1.Items.Add("设备" + (i + 1).ToString());
                    this.CMBAppDevice2.Items.Add("设备" + (i + 1).ToString());
                    this.CMBAppDevice3.Items.Add("设备" + (i + 1).ToString());
                }
            }
        }

        //刷新可用Chnannel
        private void ResetAppChannels(System.Windows.Forms.ComboBox cmbChn, int dcIdx)
        {
            // An unknown device (-1) leaves the channel list empty.
            cmbChn.Items.Clear();

            if (dcIdx < 0)
            {
                return;
            }

            int chnIdx = 0;
            // Entries show the hardware channel number, but the selected index is used as a
            // position in mAryChannelMsg. For example, with channels 1 and 3 in use, choosing
            // "通道3" selects index 1.
            for (int i = 0; i < mCfcForm[dcIdx].mUsedChannels; i++)
            {
                chnIdx = mCfcForm[dcIdx].mConfocalDCMsg.mAryChannelMsg[i].PPY_iChannelIdx;

                cmbChn.Items.Add("通道" + chnIdx.ToString());
            }

        }
        /// <summary>
        /// Probe one of the thickness measurement. The device index is -1 when the combo text
        /// matches no name in mAryDCName.
        /// </summary>
        private void CMBAppDevice1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmb = (ComboBox)sender;

            String dcName = _cmb.Text;
            int dcIdx = FindDeviceIdx(ref dcName);
            this.ResetAppChannels(this.CMBAppChannel1, dcIdx);

            mAppTKMeasure.mDCIdx[0] = dcIdx;


        }



        /// <summary>
        /// Probe two; otherwise the same as CMBAppDevice1_SelectedIndexChanged.
        /// </summary>
        private void CMBAppDevice2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmb = (ComboBox)sender;

            String dcName = _cmb.Text;
            int dcIdx = FindDeviceIdx(ref dcName);
            this.ResetAppChannels(this.CMBAppChannel2, dcIdx);

            mAppTKMeasure.mDCIdx[1] = dcIdx;
        }

        //厚度测量的标定
        private void BTNCaliTk_Click(object sender, EventArgs e)
        {
            // The button text doubles as the calibration state: "标定" means not calibrated, and
            // "取消标定" means calibrated.
            if (this.BTNCaliTk.Text == "标定")
            {
                double refTk;
                // Both devices, both channels and a numeric thickness are required. TryParse also
                // rejects any pasted text that the KeyPress filter did not see.
                if (mAppTKMeasure.mDCIdx[0]>=0 &&  mAppTKMeasure.mDCIdx[1]>=0
                    && mAppTKMeasure.mChannelIdx[0]>=0 && mAppTKMeasure.mChannelIdx[1]>=0
                    && double.TryParse(this.TBCaliTK.Text, out refTk))
                {
                    // The current readings become the zero points, so right after calibration both
                    // heights are 0 and the result equals the entered thickness.
                    mAppTKMeasure.mRefDistance[0] = mCfcForm[mAppTKMeasure.mDCIdx[0]].mConfocalDCMsg.mAryChannelMsg[mAppTKMeasure.mChannelIdx[0]].mAvgRst;
                    mAppTKMeasure.mRefDistance[1] = mCfcForm[mAppTKMeasure.mDCIdx[1]].mConfocalDCMsg.mAryChannelMsg[mAppTKMeasure.mChannelIdx[1]].mAvgRst;
                    mAppTKMeasure.mRefTk = refTk;

                    this.BTNCaliTk.Text = "取消标定";
                }
                else
                {
                    MessageBox.Show("未选择有效的控制器及通道或未输入标定厚度，无法标定！");

                }
            }
            else
            {
                // Cancelling clears all three references, so the result becomes the sum of the two
                // raw readings.
                mAppTKMeasure.mRefDistance[0] = 0;
                mAppTKMeasure.mRefDistance[1] = 0;
                mAppTKMeasure.mRefTk = 0;

                this.BTNCaliTk.Text = "标定";
            }
        }

        /// <summary>
        /// Copies the checkbox state into mbTKMeasure.
        /// </summary>
        private void CKBTKMeasure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CKBTKMeasure.Checked)
            {
                this.mAppTKMeasure.mbTKMeasure = true;
            }
            else
            {
                this.mAppTKMeasure.mbTKMeasure = false;
            }
        }

        //寻找当前DC的索引
        private int FindDeviceIdx(ref String dcName)
        {
            // Exact match against mAryDCName. Returns -1 for no match, including an empty combo
            // text.
            for (int i = 0;i < 4;i++)
            {
                if (dcName == mAryDCName[i])
                {
                    return i;
                }
            }
            return -1;
        }

        //关联Channel
        private void CMBAppChannel1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Calibration refuses a negative channel
            // index.
            ComboBox _cmb = (ComboBox)sender;

            this.mAppTKMeasure.mChannelIdx[0] = _cmb.SelectedIndex;
        }

        private void CMBAppChannel2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmb = (ComboBox)sender;

            this.mAppTKMeasure.mChannelIdx[1] = _cmb.SelectedIndex;
        }

        //进行高度测量
        private void BTNSpacZero_Click(object sender, EventArgs e)
        {
            //归零
            if ("归零" == this.BTNSpacZero.Text)
            {
                // The current reading becomes the reference. For example, zeroing at 1500 and
                // later reading 1512.3 displays 12.3.
                if (this.mAppSpacMeasure.CheckParamLegitimate())
                {
                    this.mAppSpacMeasure.mRefDistance = mCfcForm[mAppSpacMeasure.mDCIdx].mConfocalDCMsg.mAryChannelMsg[mAppSpacMeasure.mChannelIdx].mAvgRst;

                    this.BTNSpacZero.Text = "取消归零";

                }
                else
                {
                    MessageBox.Show("请先选择有效控制器及通道！");
                }
            }
            //取消归零
            else
            {
                // Cancelling zeroing makes the displayed height equal the raw averaged reading.
                this.mAppSpacMeasure.mRefDistance = 0;
                this.BTNSpacZero.Text = "归零";
            }
        }

        /// <summary>
        /// Device choice for the height measurement, looked up by name in the same way as the
        /// thickness probes.
        /// </summary>
        private void CMBAppDevice3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmb = (ComboBox)sender;

            String dcName = _cmb.Text;
            int dcIdx = FindDeviceIdx(ref dcName);
            this.ResetAppChannels(this.CMBAppChannel3, dcIdx);

            mAppSpacMeasure.mDCIdx = dcIdx;
        }

        private void CMBAppChannel3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox _cmb = (ComboBox)sender;

            this.mAppSpacMeasure.mChannelIdx = _cmb.SelectedIndex;
        }

        private void CKBSpacMeasure_CheckedChanged(object sender, EventArgs e)
        {
            if (this.CKBSpacMeasure.Checked)
            {
                this.mAppSpacMeasure.mbSpacMeasure = true;
            }
            else
            {
                this.mAppSpacMeasure.mbSpacMeasure = false;
            }
        }

        //初始化DGV
        public void InitDGVRst(ref DataGridView DGVRst)
        {
            // Builds exactly two columns: sample index and result.
            DGVRst.Columns.Clear();
            DGVRst.ColumnCount = 2;

            String[] x_names = {"序号","结果" };

            DGVRst.RowHeadersWidth = 5;
            DGVRst.ColumnHeadersHeight = 30;
            // The result column takes the grid width minus 75. With the designer width of 229,
            // that is 154.
            int n = DGVRst.Width - 75;
            DGVRst.Columns[0].Width = 70;


            //row header
            DGVRst.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12);
            DGVRst.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DGVRst.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12);
            DGVRst.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            for (int j = 0; j < 2; ++j)
            {
                DGVRst.Columns[j].HeaderText = x_names[j];

                DGVRst.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

                //设置列宽
                if (j > 0)
                {
                    DGVRst.Columns[j].Width = n;
                    // "F4" shows results with four decimals.
                    DGVRst.Columns[j].DefaultCellStyle.Format = "F4";
                }

            }

        }

        //厚度测量取样
        private void BTNTKSample_Click(object sender, EventArgs e)
        {
            // A manual sample records whatever thickness the last timer tick computed.
            WriteTKRst(ref DGVTKRst, this.mAppTKMeasure.miSampleIdx,this.mAppTKMeasure.mRealTk);
            this.mAppTKMeasure.miSampleIdx++;
        }

        //厚度测量写值
        public void WriteTKRst(ref DataGridView DGVRst,int idx, double rst)
        {
            // Rows.Add inserts before the grid's new-row placeholder, so Rows[idx] is the new row
            // only while idx equals the number of data rows. The Clear handlers keep this true by
            // resetting the counter together with the rows.
            DGVRst.Rows.Add();
            DGVRst.Rows[idx].Cells[0].Value = idx;
            DGVRst.Rows[idx].Cells[1].Value = rst;
        }
        //厚度测量清空
        private void BTNTKClear_Click(object sender, EventArgs e)
        {
            // Rows and counter are reset together, so the next sample is written as index 0.
            DGVTKRst.Rows.Clear();
            this.mAppTKMeasure.miSampleIdx = 0;
        }

        private void CKBTKAuto_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox _cb = (CheckBox)sender;

            if (_cb.Checked)
            {
                // The text is in seconds. Values below 0.01 are raised to 0.01, which is 10 ms.
                if (Convert.ToSingle(TBTKTime.Text) < 0.01)
                {
                    TBTKTime.Text = "0.01";
                }

                // Seconds are converted to milliseconds; for example, "1.5" gives 1500 ms.
                this.TMTKAuto.Interval = (int)( Convert.ToSingle(TBTKTime.Text) * 1000);
                this.TMTKAuto.Enabled = true; 
            }
            else
            {
                this.TMTKAuto.Enabled = false;
            }

        }

        //高度测量取样
        private void BTNDTSample_Click(object sender, EventArgs e)
        {
            // A manual height sample records the last height computed by the timer tick.
            WriteTKRst(ref DGVDTRst, this.mAppSpacMeasure.miSampleIdx, this.mAppSpacMeasure.mRealSpac);
            this.mAppSpacMeasure.miSampleIdx++;
        }

        //高度测量清空
        private void BTNDTClear_Click(object sender, EventArgs e)
        {
            this.DGVDTRst.Rows.Clear();
            this.mAppSpacMeasure.miSampleIdx = 0;
        }

        /// <summary>
        /// The file is written only after OK with a non-empty name. The result is reported in a
        /// message box.
        /// </summary>
        private void BTNTKExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "导出厚度数据|*.csv";   //设置可保存的文件类型
            saveFileDialog.Title = "请选择导出文件";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                if ("" != saveFileDialog.FileName)
                {
                    if (ExportTKRstToCSV(saveFileDialog.FileName))
                    {
                        MessageBox.Show("导出成功！");
                    }
                    else
                    {
                        MessageBox.Show("导出失败！");
                    }
                }
            }
        }

        //导出到CSV
        public Boolean ExportTKRstToCSV(String filePath)
        {

            try
            {
                // Overwrites the file and writes one line per sample, using miSampleIdx as the row
                // count. The index is rewritten from the loop counter, and the value is read back
                // from the grid.
                StreamWriter sw = new StreamWriter(filePath, false, Encoding.ASCII);//false表示覆盖原文件
                sw.Write("Idx,Thickness\n");
                for (int i = 0; i < this.mAppTKMeasure.miSampleIdx; i++)
                {
                    sw.Write(i.ToString() + "," + this.DGVTKRst.Rows[i].Cells[1].Value + "\n");
                }
                sw.Flush();
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        //导出到CSV
        public Boolean ExportDTRstToCSV(String filePath)
        {

            try
            {
                // Same layout as the thickness export, with a Distance header and the height grid
                // and counter.
                StreamWriter sw = new StreamWriter(filePath, false, Encoding.ASCII);//false表示覆盖原文件

                sw.Write("Idx,Distance\n");
                for (int i = 0; i < this.mAppSpacMeasure.miSampleIdx; i++)
                {
                    sw.Write(i.ToString() + "," + this.DGVDTRst.Rows[i].Cells[1].Value + "\n");
                }
                sw.Flush();
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// The height export mirrors BTNTKExport_Click but calls ExportDTRstToCSV.
        /// </summary>
        private void BTNDTExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "导出高度数据|*.csv";   //设置可保存的文件类型
            saveFileDialog.Title = "请选择导出文件";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                if ("" != saveFileDialog.FileName)
                {
                    if (ExportDTRstToCSV(saveFileDialog.FileName))
                    {
                        MessageBox.Show("导出成功！");
                    }
                    else
                    {
                        MessageBox.Show("导出失败！");
                    }
                }
            }
        }

        private void CKBDTAuto_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox _cb = (CheckBox)sender;

            if (_cb.Checked)
            {
                // The text is read as seconds; for example, the designer's "1000" gives 1,000,000
                // ms.
                this.TMDTAuto.Interval = (int)(Convert.ToSingle(TBDTTime.Text) * 1000);
                this.TMDTAuto.Enabled = true;
            }
            else
            {
                this.TMDTAuto.Enabled = false;
            }
        }

        /// <summary>
        /// On leaving the box, a numeric value of 0.01 s or more becomes the interval; smaller
        /// values, zero and negatives are first raised to 0.01 s.
        /// </summary>
        private void TBTKTime_Leave(object sender, EventArgs e)
        {
            if (float.TryParse(TBTKTime.Text, out _))
            {
                if (Convert.ToSingle(TBTKTime.Text) < 0.01)
                {
                    TBTKTime.Text = "0.01";
                }

                if (Convert.ToSingle(TBTKTime.Text) > 0)
                {
                    // The interval is updated whether or not the timer is running, so a later
                    // check of CKBTKAuto starts from the value set here.
                    this.TMTKAuto.Interval = (int)(Convert.ToSingle(TBTKTime.Text) * 1000);
                }

            }
            else
            {
                // Empty or non-numeric text falls back to 0.1 s, which is 100 ms.
                TBTKTime.Text = "0.1";
                this.TMTKAuto.Interval = 100;
            }
        }

        /// <summary>
        /// Same rules as TBTKTime_Leave, applied to the height timer.
        /// </summary>
        private void TBDTTime_Leave(object sender, EventArgs e)
        {
            if (float.TryParse(TBDTTime.Text, out _))
            {
                if (Convert.ToSingle(TBDTTime.Text) < 0.01)
                {
                    TBDTTime.Text = "0.01";
                }

                if (Convert.ToSingle(TBDTTime.Text) > 0)
                {
                    this.TMDTAuto.Interval = (int)(Convert.ToSingle(TBDTTime.Text) * 1000);
                }

            }
            else
            {
                TBDTTime.Text = "0.1";
                this.TMDTAuto.Interval = 100;
            }
        }

        //厚度测量自动取样计时器
        private void TMTKAuto_Tick(object sender, EventArgs e)
        {
            // Only raises the flag. The row is written by the next TMDistance tick, and only if
            // the thickness parameters pass CheckParamLegitimate.
            this.mAppTKMeasure.mbSample = true;
        }

        private void TMDTAuto_Tick(object sender, EventArgs e)
        {
            // Raises the height sample flag; the next TMDistance tick writes the row.
            this.mAppSpacMeasure.mbSample = true;
        }

        //读取INI通用化参数
        private void LoadOrdinaryParamFromINI()
        {
            // Reads key VisibleLog from section DeviceMessage, with a default of 8. A missing key
            // therefore leaves the logo visible.
            int nVLog = this.mINIOrdinary.ReadInt("DeviceMessage", "VisibleLog", 8);
            this.mbVisibleLog = (8 == nVLog) ? true : false;

        }

        private void TBCaliTK_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows backspace (8), '.' (46) and digits, and swallows every other key.
            if ((e.KeyChar == 8) || e.KeyChar == 46 || char.IsDigit(e.KeyChar))
            {
            }
            else
            {
                //如果输入不是数字，则不接受输入
                   e.Handled = true;
            }
        }

        /// <summary>
        /// The About dialog is modal and is disposed once it closes.
        /// </summary>
        private void MUAboutSoft_Click(object sender, EventArgs e)
        {
            AboutSoftForm about = new AboutSoftForm();
            about.ShowDialog();
            about.Dispose();
        }

        //重新初始化DGVRst的大小
        public void ResetDGVDevicesRst(ref DataGridView DGVRst, int devices, int channels)
        {
            // Columns are cleared first. With zero devices or channels, the grid is left empty.
            DGVRst.Columns.Clear();

            if (devices > 0 && channels > 0)
            {
                DGVRst.RowHeadersWidth = 10;
                DGVRst.ColumnHeadersHeight = 20;

                // With the designer size of 1327 × 145 and 4 devices × 3 channels, each device
                // block is 329 wide and each row is 41 high.
                int width = (DGVRst.Width-10) / devices;
                int height = (DGVRst.Height -20) / channels;

                //row header
                DGVRst.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12);
                DGVRst.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DGVRst.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12);
                DGVRst.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                for (int i = 0; i < devices; ++i)
                {
                    var colName = "column" + i.ToString();
                    var colHeaderName = "设备" + (i + 1).ToString();

                    DGVRst.Columns.Add(colName, colHeaderName);

                    // Each device gets a gray label column at i*2, one third of the block wide
                    // (109 in the example), and a result column at i*2+1, two thirds wide (219).
                    DGVRst.Columns[i*2].DefaultCellStyle.BackColor = Color.LightGray;
                    DGVRst.Columns[i*2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    DGVRst.Columns[i*2].Width = width/3;

                    colName ="column" + (i+1).ToString();
                    colHeaderName ="结果(um)";

                    DGVRst.Columns.Add(colName, colHeaderName);
                    // TMDistance_Tick writes each device's results into this odd-numbered column.
                    DGVRst.Columns[i*2+1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    DGVRst.Columns[i*2+1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    DGVRst.Columns[i*2+1].DefaultCellStyle.Format = "F4";
                    DGVRst.Columns[i*2+1].Width = width*2/3;
                }

                // There are three label texts, one for each channel row.
                String[] x_names ={"通道1","通道2","通道3"};
                for (int i = 0; i < channels; ++i)
                {
                    DGVRst.Rows.Add();
                }

                for (int i = 0; i < devices;i++)
                {
                    for (int j = 0; j < channels;j++)
                    {
                        // Every device's label column shows the channel names, so each row reads
                        // as one channel across all devices.
                        DGVRst.Rows[j].Cells[i * 2].Value = x_names[j];

                        DGVRst.Rows[j].Height = height;

                        // The font size is 48 divided by the channel count, so 3 channels give 16.
                        DGVRst.Rows[j].DefaultCellStyle.Font = new Font("Arial", (int)(48/channels));
                    }
                }

            }
        }


    }
}

/*
 * Drives one confocal controller through LEConfocalDLL and shows its data. The form opens and
 * closes the device by serial number, loads configuration and calibration files for the channels
 * ticked in the list, and starts acquisition. It averages the captured points per channel, pushes
 * changed device and calculation parameters, and runs the Dark and thickness-calibration actions.
 * All device state lives in mConfocalDCMsg: the handle, the per-channel ChannelMsg slots and their
 * buffers and parameters. The UI handlers mostly set flags (mbDark, mbChangeMMode, mbTKCali,
 * mAryControlSta[0], the parameter-changed arrays). Public methods such as CheckChangeMeasureMode,
 * RefreshControlSta, ChangeDeviceParam and ChangeCalcParam act on those flags when called. Order
 * matters: open the device first, then start measuring, because starting fills mLstUsedChannels,
 * the slot data and the range limits that StartGetDeviceMeasureData and CalcDeviceMeasureAvgData
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1ChartBase;
using Label = System.Windows.Forms.Label;

namespace VeldeTor
{
	public class ConfocalForm : Form
	{
		/// <summary>
		/// Signature matched by DelegateSetDistance1Value, which the constructor binds to
		/// ChangeDistance1.
		/// </summary>
		public delegate void ChangeTextVal(object val);

		/// <summary>
		/// Raised with this form as its argument both after a successful open and after a close.
		/// </summary>
		public delegate void DlgOpenDevice(object cfcForm);

		public bool mBeSelected;

		public int mConfocalIdx;

		/// <summary>
		/// Holds the device handle, serial number, per-channel ChannelMsg slots and controller
		/// parameters; it is also the PropertyGrid's object while the controller view is selected.
		/// </summary>
		public ConfocalDeviceMsg mConfocalDCMsg = new ConfocalDeviceMsg();

		/// <summary>
		/// Set only after LE_Open and the configuration load both return 1; BTNMeasure_Click
		/// refuses to start while it is false.
		/// </summary>
		public bool mbDeviceOpened;

		/// <summary>
		/// True between starting and stopping a measurement; ChangeCalcParam sends nothing while it
		/// is false.
		/// </summary>
		public bool mbCaptureData;

		/// <summary>
		/// Last return code from the DLL; throughout this form 1 means success and any other value
		/// is treated as failure.
		/// </summary>
		protected int miDCState;

		/// <summary>
		/// Supplies the configuration, HWC calibration and TK file paths; Dispose releases it
		/// together with this form.
		/// </summary>
		private DeviceCfgForm DCCfgForm;

		public bool mGetDataThread;

		/// <summary>
		/// Set by the Dark button; while it is true, opening/closing and starting/stopping are
		/// refused, and RefreshControlSta re-enables the Dark button once it is false again.
		/// </summary>
		public bool mbDark;

		/// <summary>
		/// Three charts built at runtime; chart j shows the channel in slot j of mAryChannelMsg,
		/// whose device number is mLstUsedChannels[j].
		/// </summary>
		public C1.Win.C1Chart.C1Chart[] mAryC1Chart = new C1.Win.C1Chart.C1Chart[3];

		/// <summary>
		/// 1-based device channel numbers of the ticked channels in list order, rebuilt each time
		/// measurement starts.
		/// </summary>
		public List<int> mLstUsedChannels = new List<int>();

		public ChartDataArray[] mAryPtData = new ChartDataArray[728];

		/// <summary>
		/// Only element 0 is used: a pending-Dark marker that RefreshControlSta clears.
		/// </summary>
		private bool[] mAryControlSta = new bool[10];

		/// <summary>
		/// Indexed by miPrmSStaIdx: 0 is blank, 1 is the success text, 2 is the failure text shown
		/// by UpdateParamChange.
		/// </summary>
		public string[] mParamChangedSta = new string[]
		{
			"  ",
			"参数修改成功",
			"参数修改失败"
		};

		/// <summary>
		/// Prefix for the percentage that DisplayDarkRate appends.
		/// </summary>
		public string mDarkRateSta = "Dark进度：";

		public ConfocalForm.ChangeTextVal ChangeDistance1;

		/// <summary>
		/// Position in the used-channel list (slot index into mAryChannelMsg), not a device channel
		/// number; set from CMBPPYChannel.
		/// </summary>
		private int mCurrentChnPPY;

		/// <summary>
		/// 0 while the PropertyGrid shows the controller object, 1 while it shows a channel slot.
		/// </summary>
		private int miPPYMode;

		/// <summary>
		/// Counts slots while BTNMeasure_Click fills them; it ends equal to mLstUsedChannels.Count.
		/// </summary>
		public int mUsedChannels;

		/// <summary>
		/// Pending measure-mode change from the combo box; CheckChangeMeasureMode applies mMidMMode
		/// and clears this flag.
		/// </summary>
		private bool mbChangeMMode;

		private MeasureMode mMidMMode;

		/// <summary>
		/// Thickness value entered by the user; CalicTKRa sends it to the device.
		/// </summary>
		public float mfTKCaliData;

		/// <summary>
		/// Set when a valid calibration value has been accepted; this form never clears it.
		/// </summary>
		public bool mbTKCali;

		public int mCurSpFrequency;

		public int mcurTFIdx;

		/// <summary>
		/// Selects the entry of mParamChangedSta; written by ChangeDeviceParam and ChangeCalcParam.
		/// </summary>
		public int miPrmSStaIdx;

		private bool mbPrmChanged;

		private IContainer components;

		/// <summary>
		/// Designer chart kept hidden; its PropBag resource is the template every runtime chart is
		/// built from.
		/// </summary>
		private C1.Win.C1Chart.C1Chart C1ChartChannel;

		private Label label1;

		private TextBox TBDeviceSN;

		private ComboBox CMBMeasureMode;

		private Label label2;

		private Button BTNOpenDevice;

		private ListView LVChannelSelect;

		private Button BTNChannelSelectAll;

		private Button BTNChannelInverse;

		private PropertyGrid PPYGridDevice;

		private GroupBox GBResult;

		private Label LBDistance2;

		private Label LBDistance1;

		private TextBox TBDistance2;

		private TextBox TBDistance1;

		private Label LBUnit;

		private TextBox TBThickness;

		private Label LBDistance3;

		private GroupBox GBIntensityLine;

		private Button BTNCfgDlg;

		private Button BTNDark;

		private DataGridView DGVChannelsRst;

		private DataGridViewTextBoxColumn Column1;

		private Button BTNMeasure;

		private ComboBox CMBPPYChannel;

		private ComboBox CMBPPYType;

		private Button BTNSaveCfg;

		private Button BTNFCountesy;

		private Label LBChartType;

		private ComboBox CMBChartType;

		private GroupBox GBTkcRaCali;

		private Button BTNTkcSave;

		private TextBox TBTKCName;

		private Label LBTkcName;

		private Label label3;

		private TextBox TBTKCaliData;

		private Button BTNTkcCali;

		private Label LBSPFrequency;

		private Label LBParamSetSta;

		private Label LBDarkSta;

		public event ConfocalForm.DlgOpenDevice eventOpenDevice;

		public ConfocalForm()
		{
			// The designer controls must exist before anything below touches them.
			this.InitializeComponent();
			// Fills the pixel-index arrays first, because the chart set-up below copies them in as
			// X data.
			this.InitMemoryData();
			this.InitControlType();
			// With zero channels the list gets only its header column until a device is opened.
			this.InitChannelControl(this.LVChannelSelect, 0);
			this.InitC1ChartAry(this.mAryC1Chart, 3);
			// Shows one chart filling the intensity group box until a measurement sets the real
			// channel count.
			this.ReShowC1ChartAry(this.mAryC1Chart, 1, this.GBIntensityLine.Width, this.GBIntensityLine.Height, this.GBIntensityLine.Left, this.GBIntensityLine.Top);
			int curChannel;
			// Runs only for chart 0, the one chart shown before measuring; 640 points and a 4096
			// ceiling match the fallbacks used later when the device reports no pixel count or
			// maximum intensity.
			for (int i = 0; i < 1; i++)
			{
				curChannel = i;
				this.SetChartAxisArea(ref this.mAryC1Chart[curChannel], 0, 640, 0, 4096);
				this.mAryC1Chart[curChannel].ChartGroups[0].ChartData.SeriesList[0].PointData.Length = 640;
				this.mAryC1Chart[curChannel].ChartGroups[0].ChartData.SeriesList[0].X.CopyDataIn(this.mConfocalDCMsg.mAryChannelMsg[curChannel].mAryWaveLen);
			}
			this.mConfocalDCMsg.PPY_FileType = 2;
			// Entry 0 is the controller view and entry 1 the calculation-parameter view, which is
			// the order CMBPPYType_SelectedIndexChanged expects.
			this.CMBPPYType.Items.Add("控制器");
			this.CMBPPYType.Items.Add("计算参数");
			this.PPYGridDevice.SelectedObject = this.mConfocalDCMsg;
			this.ChangeDistance1 = new ConfocalForm.ChangeTextVal(this.DelegateSetDistance1Value);
			// Setting SelectedIndex here fires CMBChartType_SelectedIndexChanged, which styles
			// mAryC1Chart[0], so the charts must already have been created.
			this.InitCmbChartType();
			// Selecting index 0 fires the mode handler, which leaves a pending switch to distance
			// mode for the first CheckChangeMeasureMode call.
			this.InitMeasureMode();
			// Created last; BTNOpenDevice_Click and the other file-based actions read their paths
			// from it.
			this.DCCfgForm = new DeviceCfgForm();
		}

		/// <summary>
		/// Overrides the Lime backgrounds set in the designer with red for the three result boxes.
		/// </summary>
		public bool InitControlType()
		{
			this.LBUnit.Text = "单位：\nUM";
			this.TBDistance1.BackColor = Color.FromArgb(255, 0, 0);
			this.TBDistance2.BackColor = Color.FromArgb(255, 0, 0);
			this.TBThickness.BackColor = Color.FromArgb(255, 0, 0);
			return true;
		}

		/// <summary>
		/// Rebuilds the list from scratch: Clear removes both columns and items, so the column is
		/// re-added each time, and each row is named with its 1-based channel number.
		/// </summary>
		public bool InitChannelControl(ListView listView, int channelCnt)
		{
			listView.Clear();
			listView.GridLines = true;
			listView.FullRowSelect = true;
			listView.View = View.Details;
			listView.MultiSelect = false;
			listView.Columns.Add("通道", 80, HorizontalAlignment.Center);
			for (int i = 0; i < channelCnt; i++)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.SubItems.Clear();
				listViewItem.SubItems[0].Text = "通道" + (i + 1).ToString();
				listView.Items.Add(listViewItem);
			}
			return true;
		}

		public void ShowControlByTestMode()
		{
		}

		/// <summary>
		/// Each chart is built from the designer chart's PropBag resource so it looks like the
		/// template, then added hidden to the form. Each gets two movable X-axis value markers at 0
		/// (the second one's grid line is toggled by CheckChangeMeasureMode) and two text labels:
		/// label 0 for sensitivity and label 1 for the height readout that MouseMove rewrites.
		/// ReShowC1ChartAry repositions both labels by index, so their order must stay as built
		/// here.
		/// </summary>
		public void InitC1ChartAry(C1.Win.C1Chart.C1Chart[] aryC1Chart, int cnt)
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConfocalForm));
			for (int i = 0; i < cnt; i++)
			{
				aryC1Chart[i] = new C1.Win.C1Chart.C1Chart();
				((ISupportInitialize)aryC1Chart[i]).BeginInit();
				((baseChart)aryC1Chart[i]).PropBag = componentResourceManager.GetString("C1ChartChannel.PropBag");
				((ISupportInitialize)aryC1Chart[i]).EndInit();
				base.Controls.Add(aryC1Chart[i]);
				((Control)aryC1Chart[i]).Hide();
				aryC1Chart[i].ChartArea.AxisX.AnnoMethod = AnnotationMethodEnum.ValueLabels;
				ValueLabel valueLabel = aryC1Chart[i].ChartArea.AxisX.ValueLabels.AddNewLabel();
				valueLabel.Appearance = ValueLabelAppearanceEnum.Standard;
				valueLabel.Text = "";
				valueLabel.Color = Color.FromArgb(220, Color.Violet);
				valueLabel.GridLine = true;
				valueLabel.Moveable = true;
				valueLabel.MarkerSize = 1;
				valueLabel.Value = 0.0;
				valueLabel = aryC1Chart[i].ChartArea.AxisX.ValueLabels.AddNewLabel();
				valueLabel.Appearance = ValueLabelAppearanceEnum.Standard;
				valueLabel.Text = "";
				valueLabel.Color = Color.FromArgb(220, Color.Violet);
				valueLabel.GridLine = true;
				valueLabel.Moveable = true;
				valueLabel.MarkerSize = 1;
				valueLabel.Value = 0.0;
				C1.Win.C1Chart.Label label = aryC1Chart[i].ChartLabels.LabelsCollection.AddNewLabel();
				label.Text = "当前感光度0%";
				label.AttachMethod = AttachMethodEnum.Coordinate;
				label.AttachMethodData.GroupIndex = 0;
				label.AttachMethodData.SeriesIndex = 0;
				label.AttachMethodData.PointIndex = 0;
				label.AttachMethodData.X = 10.0;
				// Uses the chart's height at creation time; ReShowC1ChartAry recomputes this after
				// sizing.
				label.AttachMethodData.Y = (double)(((Control)aryC1Chart[i]).Height - 20);
				label.Visible = true;
				label = aryC1Chart[i].ChartLabels.LabelsCollection.AddNewLabel();
				label.Text = "高度：";
				label.AttachMethod = AttachMethodEnum.Coordinate;
				label.AttachMethodData.GroupIndex = 0;
				label.AttachMethodData.SeriesIndex = 0;
				label.AttachMethodData.PointIndex = 0;
				label.AttachMethodData.X = 200.0;
				label.AttachMethodData.Y = (double)(((Control)aryC1Chart[i]).Height - 20);
				label.Visible = true;
				((Control)aryC1Chart[i]).MouseMove += this.C1ChartChannel_MouseMove;
				((Control)aryC1Chart[i]).MouseWheel += this.C1ChartChannel_MouseWheel;
				((Control)aryC1Chart[i]).MouseUp += this.C1ChartChannel_MouseUp;
			}
		}

		/// <summary>
		/// Lays cnt charts out as a grid inside the given area. A perfect square gives a square
		/// grid; otherwise it uses two rows and ceil(cnt/2) columns. Convert.ToInt32 rounds, so cnt
		/// 3 gives sqrt 1.73 → 2, 4 ≠ 3, and the layout is 2 rows × 2 columns with one cell empty;
		/// cnt 2 gives 2 rows × 1 column. Callers pass cnt of at least 1 and at most the three
		/// charts in the array.
		/// </summary>
		public void ReShowC1ChartAry(C1.Win.C1Chart.C1Chart[] aryC1Chart, int cnt, int areaW, int areaH, int offsetL, int offsetH)
		{
			int num = Convert.ToInt32(Math.Sqrt(cnt));
			int num2;
			int num3;
			if (num * num == cnt)
			{
				num2 = num;
				num3 = num;
			}
			else
			{
				num2 = 2;
				int num4 = cnt % 2;
				num3 = cnt / 2 + num4;
			}
			// Cell size with a 5-pixel gap. For the 939×502 group box and cnt 1: height
			// (502−15)/1−5 = 482 and width (939−16)/1−5 = 918. For cnt 3: 238 × 456.
			int num5 = (areaH - 10 - 5) / num2;
			int num6 = (areaW - 16) / num3;
			num5 -= 5;
			num6 -= 5;
			int num7 = 0;
			int num8 = 0;
			num2 = ((num2 < 1) ? 1 : num2);
			num3 = ((num3 < 1) ? 1 : num3);
			for (int i = 0; i < cnt; i++)
			{
				((Control)aryC1Chart[i]).Width = num6;
				((Control)aryC1Chart[i]).Height = num5;
				// Fills row by row: chart i goes to row i / columns and column i % columns; the +8
				// and +15 offsets keep it inside the group box border.
				num7 = i / num3;
				num8 = i % num3;
				((Control)aryC1Chart[i]).Left = num8 * (num6 + 5) + offsetL + 8;
				((Control)aryC1Chart[i]).Top = num7 * (num5 + 5) + offsetH + 15;
				((Control)aryC1Chart[i]).Show();
				// Keeps both text labels near the bottom-left of the resized chart: X at width/22,
				// with label 1 a further 210 to the right, and Y at 90% of the height.
				aryC1Chart[i].ChartLabels.LabelsCollection[0].AttachMethodData.X = (double)num6 / 22.0;
				aryC1Chart[i].ChartLabels.LabelsCollection[0].AttachMethodData.Y = (double)((Control)aryC1Chart[i]).Height * 0.9;
				aryC1Chart[i].ChartLabels.LabelsCollection[1].AttachMethodData.X = (double)num6 / 22.0 + 210.0;
				aryC1Chart[i].ChartLabels.LabelsCollection[1].AttachMethodData.Y = (double)((Control)aryC1Chart[i]).Height * 0.9;
			}
			// The charts and the group box are siblings on the form, so the box is pushed behind
			// them so it does not cover them.
			this.GBIntensityLine.SendToBack();
		}

		/// <summary>
		/// Hides the first count charts; ReShowC1ChartAry shows again only the ones it lays out.
		/// </summary>
		public void HideC1ChartAry(C1.Win.C1Chart.C1Chart[] aryC1Chart, int count)
		{
			for (int i = 0; i < count; i++)
			{
				((Control)aryC1Chart[i]).Hide();
			}
		}

		/// <summary>
		/// Takes integer bounds, so zoom results are truncated before they reach the axes.
		/// </summary>
		public void SetChartAxisArea(ref C1.Win.C1Chart.C1Chart chartObj, int minX, int maxX, int minY, int maxY)
		{
			chartObj.ChartArea.AxisX.Min = (double)minX;
			chartObj.ChartArea.AxisX.Max = (double)maxX;
			chartObj.ChartArea.AxisY.Min = (double)minY;
			chartObj.ChartArea.AxisY.Max = (double)maxY;
		}

		/// <summary>
		/// Sets both the read-only box and the serial that BTNOpenDevice_Click checks before
		/// opening.
		/// </summary>
		public void SetDeviceSN(string deviceSN)
		{
			this.TBDeviceSN.Text = deviceSN;
			this.mConfocalDCMsg.mDeviceSN = deviceSN;
		}

		/// <summary>
		/// Toggles on the button caption: the open caption runs the open path and any other caption
		/// closes. Both paths are blocked while Dark is running, and both raise eventOpenDevice,
		/// which needs a subscriber or the call throws.
		/// </summary>
		private void BTNOpenDevice_Click(object sender, EventArgs e)
		{
			if (this.mbDark)
			{
				MessageBox.Show("正在Dark中，无法关闭设备！");
				return;
			}
			if (this.BTNOpenDevice.Text == "打开设备")
			{
				// An empty serial means no controller has been chosen yet.
				if ("" == this.mConfocalDCMsg.mDeviceSN)
				{
					MessageBox.Show("未选择需使用的控制器，请先在上方控制器列表选择！");
					return;
				}
				char[] array = this.mConfocalDCMsg.mDeviceSN.ToCharArray();
				// The serial is passed as a char array, and the handle comes back through the ref
				// field.
				this.miDCState = LEConfocalDLL.LE_Open(array, ref this.mConfocalDCMsg.mDCHandle);
				if (this.miDCState == 1)
				{
					StringBuilder stringBuilder = new StringBuilder(this.DCCfgForm.mCfgPath);
					// Loads the controller configuration from the path held by DCCfgForm; on
					// failure the handle is closed again, so the device is not left open without a
					// configuration.
					this.miDCState = LEConfocalDLL.LE_LoadDeviceConfigureFromFile(stringBuilder, this.mConfocalDCMsg.mDCHandle);
					if (1 != this.miDCState)
					{
						this.miDCState = LEConfocalDLL.LE_Close(ref this.mConfocalDCMsg.mDCHandle);
						MessageBox.Show("载入控制器配置参数失败，请确认配置文件是否与控制器匹配！");
						return;
					}
					this.mConfocalDCMsg.mSpecCfgHead.iChannels = LEConfocalDLL.LE_GetChannels(this.mConfocalDCMsg.mDCHandle);
					// Rebuilds the channel list from the device's channel count and ticks channel
					// 1 by default; the tick also raises ItemChecked.
					this.InitChannelControl(this.LVChannelSelect, this.mConfocalDCMsg.mSpecCfgHead.iChannels);
					if (this.mConfocalDCMsg.mSpecCfgHead.iChannels > 0)
					{
						this.LVChannelSelect.Items[0].Checked = true;
						this.mConfocalDCMsg.mAryChannelMsg[0].mbUsed = true;
					}
					this.miDCState = LEConfocalDLL.LE_GetTriggerMode(ref this.mConfocalDCMsg.mTriggerMode, this.mConfocalDCMsg.mDCHandle);
					// Reads the trigger counter and then clears it on the device, so counting
					// starts from zero after opening.
					this.mConfocalDCMsg.mSpecCfgHead.iCounterVal = LEConfocalDLL.LE_GetFractionalFrequency(this.mConfocalDCMsg.mDCHandle);
					this.miDCState = LEConfocalDLL.LE_ClearFractionalCountesy(this.mConfocalDCMsg.mDCHandle);
					// Trigger mode 0 is shown as the continuous-mode text; any other value is
					// shown as external trigger.
					this.mConfocalDCMsg.PPY_strTriggerMode = ((this.mConfocalDCMsg.mTriggerMode == 0) ? "连续模式" : "外部触发");
					this.miDCState = LEConfocalDLL.LE_GetSampleFrequency(ref this.mConfocalDCMsg.mSamples, this.mConfocalDCMsg.mDCHandle);
					this.mbDeviceOpened = true;
					this.BTNOpenDevice.Text = "关闭设备";
					this.BTNMeasure.Enabled = true;
					this.eventOpenDevice(this);
					return;
				}
				else
				{
					MessageBox.Show("打开设备失败，请重新连接该控制器,错误码" + this.miDCState.ToString());
				}
			}
			else
			{
				// When a measurement is running, the measure handler's stop path runs first,
				// disabling every channel before the handle is closed.
				if ("停止测量" == this.BTNMeasure.Text)
				{
					this.BTNMeasure_Click(null, null);
				}
				this.mbDeviceOpened = false;
				this.miDCState = LEConfocalDLL.LE_Close(ref this.mConfocalDCMsg.mDCHandle);
				this.BTNOpenDevice.Text = "打开设备";
				this.BTNMeasure.Enabled = false;
				this.eventOpenDevice(this);
			}
		}

		/// <summary>
		/// Shows the configuration dialog modally, then copies its current material name into the
		/// thickness-calibration name box.
		/// </summary>
		private void BTNCfgDlg_Click(object sender, EventArgs e)
		{
			this.DCCfgForm.SetParent(this);
			this.DCCfgForm.ShowDialog();
			this.TBTKCName.Text = this.DCCfgForm.mCurMtlName;
		}

		/// <summary>
		/// Polls the device status and, while it reads 1, sends a stop and waits 10 ms before
		/// checking again. The loop gives up once the counter passes 100, about a second of
		/// retries. It returns true only when the status left 1 with fewer than 100 retries; a
		/// counter of exactly 100 also returns false.
		/// </summary>
		public bool StopGetMeasureData()
		{
			int num = LEConfocalDLL.LE_GetDeviceStatus(this.mConfocalDCMsg.mDCHandle, 1);
			int num2 = 0;
			while (1 == num)
			{
				this.miDCState = LEConfocalDLL.LE_StopGetPoints(this.mConfocalDCMsg.mDCHandle, 1);
				Thread.Sleep(10);
				num = LEConfocalDLL.LE_GetDeviceStatus(this.mConfocalDCMsg.mDCHandle, 1);
				num2++;
				if (num2 > 100)
				{
					break;
				}
			}
			return num2 < 100;
		}

		/// <summary>
		/// With bGetIntensity set, registers each used slot's buffers (100-point capacity) against
		/// its device channel. The buffer set depends on the mode: result, intensity, ratio and
		/// peak buffers for distance, and DT1/DT2 plus a second peak buffer for thickness. One
		/// start call then begins all channels. Without it, only slot 0's result buffer is started.
		/// Only the final call's return code decides the result.
		/// </summary>
		public bool StartGetDeviceMeasureData(bool bGetIntensity = false)
		{
			if (bGetIntensity)
			{
				for (int i = 0; i < this.mLstUsedChannels.Count; i++)
				{
					if (this.mConfocalDCMsg.mMeasureMode == MeasureMode.MM_DISTANCE)
					{
						this.miDCState = LEConfocalDLL.LE_SetChannelGetValuesAllMsgWaveParam(this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceRst, 100, this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceRscItn, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceItn, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceUnitRa, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDevicePeakWave, this.mLstUsedChannels[i]);
					}
					else if (MeasureMode.MM_THICKNESS == this.mConfocalDCMsg.mMeasureMode)
					{
						this.miDCState = LEConfocalDLL.LE_SetChannelGetThicknessAllParam(this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceRst, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDT1, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDT2, 100, this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceRscItn, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceItn, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDeviceUnitRa, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDevicePeakWave, this.mConfocalDCMsg.mAryChannelMsg[i].mAryDevicePeakWave2, this.mLstUsedChannels[i]);
					}
				}
				this.miDCState = LEConfocalDLL.LE_StartGetChannelsValues(this.mConfocalDCMsg.mDCHandle);
			}
			else
			{
				this.miDCState = LEConfocalDLL.LE_StartGetValues(this.mConfocalDCMsg.mAryChannelMsg[0].mAryDeviceRst, 100, this.mConfocalDCMsg.mDCHandle, 1);
			}
			return this.miDCState == 1;
		}

		/// <summary>
		/// Stores the status in slot 0 and treats any value ≤ 0 as finished, so status 1, which
		/// StopGetMeasureData treats as running, reports not finished.
		/// </summary>
		public bool CheckDeviceMeasureFinish()
		{
			this.mConfocalDCMsg.mAryChannelMsg[0].mChannelState = LEConfocalDLL.LE_GetDeviceStatus(this.mConfocalDCMsg.mDCHandle, 1);
			return this.mConfocalDCMsg.mAryChannelMsg[0].mChannelState <= 0;
		}

		/// <summary>
		/// Averages the points captured for slot idx, with chnIdx as the device channel passed to
		/// LE_GetCapturedPoints. Any exception shows a message and returns false.
		/// </summary>
		public bool CalcDeviceMeasureAvgData(int idx, int chnIdx = 0)
		{
			bool result;
			try
			{
				this.miDCState = LEConfocalDLL.LE_GetCapturedPoints(ref this.mConfocalDCMsg.mAryChannelMsg[idx].mCapturedCnt, this.mConfocalDCMsg.mDCHandle, chnIdx);
				double num = 0.0;
				double[] array = new double[2];
				float num2 = 0f;
				int num3 = 0;
				float[] array2 = new float[2];
				int num4 = 0;
				int num5 = 0;
				// A point counts only if its value (the result in distance mode, DT1 in thickness
				// mode) is above mAryDTRLimit[0] and its peak position is not negative. Example:
				// results 10, 20, 30 with limit 15 keep 20 and 30, giving mAvgRst 25 with a count
				// of 2.
				if (this.mConfocalDCMsg.mMeasureMode == MeasureMode.MM_DISTANCE)
				{
					for (int i = 0; i < this.mConfocalDCMsg.mAryChannelMsg[idx].mCapturedCnt; i++)
					{
						if ((double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceRst[i] > this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDTRLimit[0] && this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[i] >= 0f)
						{
							num += (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceRst[i];
							// The peak position is rounded to the nearest pixel and used to look
							// up the intensity there; in thickness mode the (int) cast truncates
							// instead, so 12.6 selects pixel 12 there but 13 here.
							num4 = Convert.ToInt32(this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[i]);
							num3 += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceItn[num4];
							num2 += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceUnitRa[i];
							array2[0] += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[i];
							num5++;
						}
					}
					if (num5 > 0)
					{
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgRst = num / (double)num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgUnitRa = num2 / (float)num5;
						// Integer division: intensities summing to 301 over 2 points give 150.
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgItn[0] = num3 / num5;
						// The wave value is taken from the first captured point, not averaged.
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0];
						result = true;
					}
					else
					{
						// When no point passes, the first captured sample is copied as-is and the
						// method returns false, so callers can tell a filtered average from a raw
						// fallback.
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgRst = (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceRst[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgUnitRa = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceUnitRa[0];
						num4 = Convert.ToInt32(this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0]);
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgItn[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceItn[num4];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0];
						result = false;
					}
				}
				else if (MeasureMode.MM_THICKNESS == this.mConfocalDCMsg.mMeasureMode)
				{
					for (int j = 0; j < this.mConfocalDCMsg.mAryChannelMsg[idx].mCapturedCnt; j++)
					{
						if ((double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDT1[j] > this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDTRLimit[0] && this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[j] >= 0f)
						{
							num += (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceRst[j];
							array[0] += (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDT1[j];
							array[1] += (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDT2[j];
							num4 = (int)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[j];
							num3 += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceItn[num4];
							num2 += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceUnitRa[j];
							array2[0] += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[j];
							array2[1] += this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave2[j];
							num5++;
						}
					}
					if (num5 > 0)
					{
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgRst = num / (double)num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgDT[0] = array[0] / (double)num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgDT[1] = array[1] / (double)num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgUnitRa = num2 / (float)num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgItn[0] = num3 / num5;
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[1] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave2[0];
						result = true;
					}
					else
					{
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgRst = (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceRst[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgDT[0] = (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDT1[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgDT[1] = (double)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDT2[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgUnitRa = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceUnitRa[0];
						num4 = (int)this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgItn[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDeviceItn[num4];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[0] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave[0];
						this.mConfocalDCMsg.mAryChannelMsg[idx].mAvgWave[1] = this.mConfocalDCMsg.mAryChannelMsg[idx].mAryDevicePeakWave2[0];
						result = false;
					}
				}
				else
				{
					// Any other measure mode leaves the stored averages unchanged and returns
					// false.
					result = false;
				}
			}
			catch
			{
				MessageBox.Show("calcAvg:数据采集线程出现异常，请重启软件！");
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Points the dialog at INI keys suffixed by the device index, for example index 0 gives
		/// DeviceConfigurePath0 and DeviceHWCPath0, and loads them.
		/// </summary>
		public void LoadDeviceCfgFromINI(int deviceIdx)
		{
			this.DCCfgForm.mCfgName = "DeviceConfigurePath" + deviceIdx.ToString();
			this.DCCfgForm.mHWCName = "DeviceHWCPath" + deviceIdx.ToString();
			this.DCCfgForm.LoadCfgFromINI();
		}

		/// <summary>
		/// Each Checked change raises ItemChecked, which updates that slot's mbUsed.
		/// </summary>
		private void BTNChannelSelectAll_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.LVChannelSelect.Items.Count; i++)
			{
				this.LVChannelSelect.Items[i].Checked = true;
			}
		}

		/// <summary>
		/// Writes Val's text into the first distance box; a null Val throws.
		/// </summary>
		public void DelegateSetDistance1Value(object Val)
		{
			this.TBDistance1.Text = Val.ToString();
		}

		public string PPYDistance1Value
		{
			get
			{
				return this.TBDistance1.Text;
			}
			set
			{
				this.TBDistance1.Text = value;
			}
		}

		private void ConfocalForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fills slots 0–2 with pixel indices 0–727, which the charts use as X values; this assumes
		/// at least three slots of 728 entries each.
		/// </summary>
		public void InitMemoryData()
		{
			for (int i = 0; i < 728; i++)
			{
				this.mConfocalDCMsg.mAryChannelMsg[0].mAryWaveLen[i] = (float)i;
				this.mConfocalDCMsg.mAryChannelMsg[1].mAryWaveLen[i] = (float)i;
				this.mConfocalDCMsg.mAryChannelMsg[2].mAryWaveLen[i] = (float)i;
			}
		}

		/// <summary>
		/// Sends each controller setting whose change flag (entries 6–11 of mAryDCParamChange) is
		/// set, then clears that flag.
		/// </summary>
		public void ChangeDeviceParam()
		{
			// 1000000 stands for 'nothing sent'; the status label index changes only when at least
			// one call ran, and it reflects only the last call's return code. Example: only the
			// gain flag set and LE_SetGain returning 1 gives index 1, the success text.
			int num = 1000000;
			if (this.mConfocalDCMsg.mAryDCParamChange[6])
			{
				num = LEConfocalDLL.LE_SetExposureTime(this.mConfocalDCMsg.PPY_fEptTime, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mAryDCParamChange[6] = false;
			}
			if (this.mConfocalDCMsg.mAryDCParamChange[7])
			{
				num = LEConfocalDLL.LE_SetGain(this.mConfocalDCMsg.PPY_fGain, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mAryDCParamChange[7] = false;
			}
			if (this.mConfocalDCMsg.mAryDCParamChange[8])
			{
				// A running acquisition is stopped and given 1.2 s before the trigger mode
				// changes.
				num = LEConfocalDLL.LE_GetDeviceStatus(this.mConfocalDCMsg.mDCHandle, 1);
				if (1 == num)
				{
					num = LEConfocalDLL.LE_StopGetPoints(this.mConfocalDCMsg.mDCHandle, 1);
					Thread.Sleep(1200);
				}
				// The continuous-mode text maps to 0 and every other choice to 2.
				if ("连续模式" == this.mConfocalDCMsg.PPY_strTriggerMode)
				{
					this.mConfocalDCMsg.mTriggerMode = 0;
				}
				else
				{
					this.mConfocalDCMsg.mTriggerMode = 2;
				}
				num = LEConfocalDLL.LE_SetTriggerMode(this.mConfocalDCMsg.mTriggerMode, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mAryDCParamChange[8] = false;
			}
			if (this.mConfocalDCMsg.mAryDCParamChange[9])
			{
				num = LEConfocalDLL.LE_SetSampleFrequency(this.mConfocalDCMsg.PPY_FPS, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mAryDCParamChange[9] = false;
			}
			if (this.mConfocalDCMsg.mAryDCParamChange[10])
			{
				num = LEConfocalDLL.LE_SetFractionalFrequency(this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.PPY_iCounterVal);
				this.mConfocalDCMsg.mAryDCParamChange[10] = false;
			}
			if (this.mConfocalDCMsg.mAryDCParamChange[11])
			{
				num = LEConfocalDLL.LE_SetHeartTime(this.mConfocalDCMsg.PPY_iHTime, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mAryDCParamChange[11] = false;
			}
			if (num < 1000000)
			{
				if (1 != num)
				{
					this.miPrmSStaIdx = 2;
					return;
				}
				this.miPrmSStaIdx = 1;
			}
		}

		/// <summary>
		/// Reads exposure, gain, their allowed ranges and the heart time into the given object,
		/// ignoring each getter's return code. The same scratch variables are reused across calls,
		/// so each value is copied out before the next call overwrites it. It fails only when the
		/// handle is not positive.
		/// </summary>
		public bool LoadConfocalParam(ref ConfocalDeviceMsg cfDeviceMsg)
		{
			bool result;
			if (cfDeviceMsg.mDCHandle > 0)
			{
				float num = 0f;
				float num2 = 0f;
				int num3 = 0;
				LEConfocalDLL.LE_GetExposureTime(ref num, cfDeviceMsg.mDCHandle);
				cfDeviceMsg.PPY_fEptTime = num;
				LEConfocalDLL.LE_GetGain(ref num, cfDeviceMsg.mDCHandle);
				cfDeviceMsg.PPY_fGain = num;
				LEConfocalDLL.LE_GetExposureRange(ref num, ref num2, cfDeviceMsg.mDCHandle);
				cfDeviceMsg.PPY_fMinEpt = num;
				cfDeviceMsg.PPY_fMaxEpt = num2;
				LEConfocalDLL.LE_GetGainRange(ref num, ref num2, cfDeviceMsg.mDCHandle);
				cfDeviceMsg.PPY_fMinGain = num;
				cfDeviceMsg.PPY_fMaxGain = num2;
				LEConfocalDLL.LE_GetHeartTime(ref num3, cfDeviceMsg.mDCHandle);
				cfDeviceMsg.PPY_iHTime = num3;
				// Reads through this form's own object rather than the parameter; in this form the
				// two are the same object, since the only call passes mConfocalDCMsg.
				LEConfocalDLL.LE_GetMergeFrame(ref num3, this.mConfocalDCMsg.mDCHandle);
				this.mConfocalDCMsg.mSpecCfgHead.iMergeFrame = num3;
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads the device-side calculation parameters for chnMsg.PPY_iChannelIdx, so that index
		/// must already be set (BTNMeasure_Click sets it before calling). The numeric ids are the
		/// same ones ChangeCalcParam writes; booleans count as true when the result is &gt; 0,
		/// except id 48, which accepts any nonzero value.
		/// </summary>
		public bool LoadChannelCalcParam(ref ChannelMsg chnMsg, int dcHandle)
		{
			bool result;
			if (dcHandle > 0)
			{
				int pPY_iChannelIdx = chnMsg.PPY_iChannelIdx;
				if (LEConfocalDLL.LE_GetCalcParamBool(1, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bSmallGaussian = true;
				}
				else
				{
					chnMsg.PPY_bSmallGaussian = false;
				}
				chnMsg.PPY_iSmallGaussian = LEConfocalDLL.LE_GetCalcParamInt(2, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(3, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bBigGaussian = true;
				}
				else
				{
					chnMsg.PPY_bBigGaussian = false;
				}
				chnMsg.PPY_iBigGaussian = LEConfocalDLL.LE_GetCalcParamInt(4, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(5, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bDarkCorrect = true;
				}
				else
				{
					chnMsg.PPY_bDarkCorrect = false;
				}
				if (LEConfocalDLL.LE_GetCalcParamBool(6, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bECHOCorrect = true;
				}
				else
				{
					chnMsg.PPY_bECHOCorrect = false;
				}
				if (LEConfocalDLL.LE_GetCalcParamBool(7, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bRatioCorrect = true;
				}
				else
				{
					chnMsg.PPY_bRatioCorrect = false;
				}
				chnMsg.PPY_iRstAvgCount = LEConfocalDLL.LE_GetCalcParamInt(8, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(9, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bCutLimitVal = true;
				}
				else
				{
					chnMsg.PPY_bCutLimitVal = false;
				}
				chnMsg.PPY_fCutRatio = LEConfocalDLL.LE_GetCalcParamFloat(10, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_findPeakType = Convert.ToByte(LEConfocalDLL.LE_GetCalcParamInt(11, dcHandle, pPY_iChannelIdx));
				chnMsg.PPY_iRfnPnt = LEConfocalDLL.LE_GetCalcParamInt(12, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_fWaveWidth = LEConfocalDLL.LE_GetCalcParamFloat(13, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iIntervalPnt = LEConfocalDLL.LE_GetCalcParamInt(14, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_fRfnAngle = LEConfocalDLL.LE_GetCalcParamFloat(15, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iDvtHigh = LEConfocalDLL.LE_GetCalcParamInt(16, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iDvtWidth = LEConfocalDLL.LE_GetCalcParamInt(17, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(18, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bSubPixel = true;
				}
				else
				{
					chnMsg.PPY_bSubPixel = false;
				}
				chnMsg.PPY_fSubPixelRatio = LEConfocalDLL.LE_GetCalcParamFloat(19, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_fHWWidthRatio = LEConfocalDLL.LE_GetCalcParamFloat(20, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(21, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bHeight = true;
				}
				else
				{
					chnMsg.PPY_bHeight = false;
				}
				chnMsg.PPY_iHeightThd = LEConfocalDLL.LE_GetCalcParamInt(22, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(23, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bSpace = true;
				}
				else
				{
					chnMsg.PPY_bSpace = false;
				}
				chnMsg.PPY_iSpaceThd = LEConfocalDLL.LE_GetCalcParamInt(24, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(25, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bAngle = true;
				}
				else
				{
					chnMsg.PPY_bAngle = false;
				}
				chnMsg.PPY_fAngleThd = LEConfocalDLL.LE_GetCalcParamFloat(26, dcHandle, pPY_iChannelIdx);
				if (LEConfocalDLL.LE_GetCalcParamBool(27, dcHandle, pPY_iChannelIdx) > 0)
				{
					chnMsg.PPY_bSubtract = true;
				}
				else
				{
					chnMsg.PPY_bSubtract = false;
				}
				chnMsg.PPY_iPeaks = LEConfocalDLL.LE_GetCalcParamInt(28, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iCPeakMode = LEConfocalDLL.LE_GetCalcParamInt(36, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iMaxAngleRef = LEConfocalDLL.LE_GetCalcParamInt(42, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iAngleRefThd = LEConfocalDLL.LE_GetCalcParamInt(43, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_fValidRaThd1 = LEConfocalDLL.LE_GetCalcParamFloat(44, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_fValidRaThd2 = LEConfocalDLL.LE_GetCalcParamFloat(45, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iUniformization = LEConfocalDLL.LE_GetCalcParamInt(46, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_iTMShaftRa = LEConfocalDLL.LE_GetCalcParamInt(47, dcHandle, pPY_iChannelIdx);
				chnMsg.PPY_bTMShaft = (LEConfocalDLL.LE_GetCalcParamBool(48, dcHandle, pPY_iChannelIdx) != 0);
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true whenever the handle is valid, whether the Dark capture succeeded or not;
		/// the outcome is reported only through the message box.
		/// </summary>
		public bool CaptureDarkData()
		{
			int num = -1;
			bool result;
			if (this.mConfocalDCMsg.mDCHandle > 0)
			{
				num = LEConfocalDLL.LE_CaptureChannelsIntensityCaliData(this.mConfocalDCMsg.mDCHandle);
				if (1 == num)
				{
					MessageBox.Show("Dark成功！");
				}
				else
				{
					MessageBox.Show("Dark失败！");
				}
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Each overload accepts only the parameter ids of its value type (int, float or bool) and
		/// returns false without calling the device for any other id. The device's own return code
		/// is not passed back.
		/// </summary>
		private bool SetConfocalCalcParam(int idx, int val, int specHandle, int channelIdx)
		{
			switch (idx)
			{
			case 2:
			case 4:
			case 8:
			case 11:
			case 12:
			case 14:
			case 16:
			case 17:
			case 22:
			case 24:
			case 28:
			case 29:
			case 30:
			case 31:
			case 32:
			case 36:
			case 38:
				LEConfocalDLL.LE_SetCalcParamInt(idx, val, specHandle, channelIdx);
				return true;
			default:
				return false;
			}
		}

		private bool SetConfocalCalcParam(int idx, float val, int specHandle, int channelIdx)
		{
			switch (idx)
			{
			case 10:
			case 13:
			case 15:
			case 19:
			case 20:
			case 26:
			case 33:
			case 34:
			case 35:
			case 39:
			case 40:
				LEConfocalDLL.LE_SetCalcParamFloat(idx, val, specHandle, channelIdx);
				return true;
			default:
				return false;
			}
		}

		private bool SetConfocalCalcParam(int idx, bool val, int specHandle, int channelIdx)
		{
			switch (idx)
			{
			case 1:
			case 3:
			case 5:
			case 6:
			case 7:
			case 9:
			case 18:
			case 21:
			case 23:
			case 25:
			case 27:
			case 37:
			case 41:
				LEConfocalDLL.LE_SetCalcParamBool(idx, val, specHandle, channelIdx);
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Does not talk to the device. It raises mbDark and the pending marker and shows the
		/// progress label, whose text DisplayDarkRate updates; RefreshControlSta undoes this once
		/// mbDark is false.
		/// </summary>
		private void BTNDark_Click(object sender, EventArgs e)
		{
			this.mbDark = true;
			this.BTNDark.Enabled = false;
			this.LBDarkSta.Visible = true;
			this.mAryControlSta[0] = true;
		}

		/// <summary>
		/// Rebuilds the result grid with one column per used channel and values rows (1 for
		/// distance, 3 for thickness). Clearing the columns also empties the rows. With an empty
		/// list nothing is rebuilt. values must be 1–3 because only three row headers exist.
		/// </summary>
		public void ResetDGVRst(ref DataGridView DGVRst, ref List<int> chnLst, int values)
		{
			DGVRst.Columns.Clear();
			if (chnLst.Count > 0)
			{
				DGVRst.RowHeadersWidth = 102;
				DGVRst.ColumnHeadersHeight = 30;
				// Example for the 1083×153 grid with 2 channels and 3 values: column width
				// (1083−102)/2 = 490, row height (153−30)/3 = 41, font size 48/3 = 16. With 1
				// value the row is 123 high with size-48 text.
				int num = (DGVRst.Width - 102) / chnLst.Count;
				int num2 = (DGVRst.Height - 30) / values;
				DGVRst.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12f);
				DGVRst.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				DGVRst.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 16f);
				DGVRst.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				for (int i = 0; i < chnLst.Count; i++)
				{
					string name = "column" + i.ToString();
					string content = "通道";
					int num3 = chnLst[i];
					string text = content + num3.ToString();
					DGVRst.Columns.Add(name, text);
					DGVRst.Columns[i].Width = num;
					DGVRst.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
					DGVRst.Columns[i].DefaultCellStyle.Format = "F4";
				}
				string[] array = new string[]
				{
					"高度1\n(um)",
					"高度2\n(um)",
					"厚度\n(um)"
				};
				for (int j = 0; j < values; j++)
				{
					DGVRst.Rows.Add();
					DGVRst.Rows[j].HeaderCell.Value = array[j];
					DGVRst.Rows[j].Height = num2;
					DGVRst.Rows[j].DefaultCellStyle.Font = new Font("Arial", (float)(48 / values));
				}
			}
		}

		/// <summary>
		/// Column is the used-list position and row is the value index; out-of-range indexes are
		/// ignored without a message.
		/// </summary>
		public void WrightChannelRst(double val, int chnIdx, int valIdx)
		{
			if (chnIdx < this.DGVChannelsRst.Columns.Count && valIdx < this.DGVChannelsRst.Rows.Count)
			{
				this.DGVChannelsRst.Rows[valIdx].Cells[chnIdx].Value = val;
			}
		}

		/// <summary>
		/// Toggles on the caption. Starting configures every ticked channel, lays out the grid and
		/// charts, and loads calibration data. Stopping disables every device channel and restores
		/// the controls.
		/// </summary>
		private void BTNMeasure_Click(object sender, EventArgs e)
		{
			if (this.mbDark)
			{
				MessageBox.Show("正在Dark中，无法停止测量！");
				return;
			}
			if ("开始测量" == this.BTNMeasure.Text)
			{
				if (this.mbDeviceOpened)
				{
					this.mUsedChannels = 0;
					this.mLstUsedChannels.Clear();
					this.CMBPPYChannel.Items.Clear();
					StringBuilder stringBuilder = new StringBuilder(this.DCCfgForm.mCfgPath);
					int num = 0;
					int num2 = 0;
					// Ticked rows fill consecutive slots. Example: with channels 2 and 4 ticked
					// out of 4, slots 0 and 1 get PPY_iChannelIdx 2 and 4, mLstUsedChannels
					// becomes [2, 4], and the combo lists two entries.
					for (int i = 0; i < this.mConfocalDCMsg.mSpecCfgHead.iChannels; i++)
					{
						if (this.LVChannelSelect.Items[i].Checked)
						{
							this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].mbUsed = true;
							this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].PPY_iChannelIdx = i + 1;
							this.miDCState = LEConfocalDLL.LE_EnableChannel(this.mConfocalDCMsg.mDCHandle, i + 1, true);
							this.miDCState = LEConfocalDLL.LE_LoadChannelConfigureFromFile(stringBuilder, this.mConfocalDCMsg.mDCHandle, i + 1, null, null);
							num = 0;
							num2 = 0;
							// Each step runs only if the previous call returned 1, so a failed
							// configuration load skips the offset read and the intensity query.
							if (1 == this.miDCState)
							{
								this.miDCState = LEConfocalDLL.LE_GetPosOffset(ref num, ref num2, this.mConfocalDCMsg.mDCHandle, i + 1);
							}
							if (1 == this.miDCState)
							{
								this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].PPY_iRowOffset = num;
								this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].PPY_iRowCombine = num2;
							}
							if (1 != this.miDCState)
							{
								MessageBox.Show("载入通道" + (i + 1).ToString() + "配置参数失败！");
							}
							else
							{
								int num3 = 0;
								int num4 = 0;
								LEConfocalDLL.LE_GetChannelIntensityMsg(this.mConfocalDCMsg.mDCHandle, ref num3, ref num4, i + 1);
								// A pixel count or maximum intensity of 0 or less from the device
								// falls back to 640 and 4096.
								this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].PPY_iRealPixels = ((num3 > 0) ? num3 : 640);
								this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels].mMaxItn = ((num4 > 0) ? num4 : 4096);
								this.LoadChannelCalcParam(ref this.mConfocalDCMsg.mAryChannelMsg[this.mUsedChannels], this.mConfocalDCMsg.mDCHandle);
							}
							// The channel is added to the used list even when its configuration
							// failed to load; only the message reports the failure.
							this.mLstUsedChannels.Add(i + 1);
							this.CMBPPYChannel.Items.Add("通道" + (i + 1).ToString());
							this.mUsedChannels++;
						}
					}
					if (this.mLstUsedChannels.Count == 0)
					{
						MessageBox.Show("启用通道数为0，无法开始测量，请勾选待启用通道！");
						return;
					}
					if (this.mLstUsedChannels.Count > 0)
					{
						// Selecting these entries fires their handlers, which set mCurrentChnPPY
						// to 0 and show the controller properties.
						this.CMBPPYChannel.SelectedIndex = 0;
						this.CMBPPYType.SelectedIndex = 0;
					}
					if (this.mConfocalDCMsg.mMeasureMode == MeasureMode.MM_DISTANCE)
					{
						this.ResetDGVRst(ref this.DGVChannelsRst, ref this.mLstUsedChannels, 1);
					}
					else
					{
						this.ResetDGVRst(ref this.DGVChannelsRst, ref this.mLstUsedChannels, 3);
					}
					// All three charts are hidden first so that charts left over from a run with
					// more channels disappear.
					this.HideC1ChartAry(this.mAryC1Chart, 3);
					this.ReShowC1ChartAry(this.mAryC1Chart, this.mLstUsedChannels.Count, this.GBIntensityLine.Width, this.GBIntensityLine.Height, this.GBIntensityLine.Left, this.GBIntensityLine.Top);
					int num5;
					// Each chart's axes come from its slot's pixel count and maximum intensity;
					// the three-chart array is what limits a measurement to three channels.
					for (int j = 0; j < this.mLstUsedChannels.Count; j++)
					{
						num5 = j;
						this.SetChartAxisArea(ref this.mAryC1Chart[num5], 0, this.mConfocalDCMsg.mAryChannelMsg[num5].PPY_iRealPixels, 0, this.mConfocalDCMsg.mAryChannelMsg[num5].mMaxItn);
						this.mAryC1Chart[num5].ChartGroups[0].ChartData.SeriesList[0].PointData.Length = this.mConfocalDCMsg.mAryChannelMsg[num5].PPY_iRealPixels;
						this.mAryC1Chart[num5].ChartGroups[0].ChartData.SeriesList[0].X.CopyDataIn(this.mConfocalDCMsg.mAryChannelMsg[num5].mAryWaveLen);
					}
					stringBuilder.Clear();
					stringBuilder.Append(this.DCCfgForm.mHWCPath);
					for (int k = 0; k < this.mLstUsedChannels.Count; k++)
					{
						// Loads the HWC calibration and the range limits per device channel; index
						// 0 of mAryDTRLimit is the second output and is the threshold
						// CalcDeviceMeasureAvgData filters on.
						this.miDCState = LEConfocalDLL.LE_LoadLWCalibrationData(stringBuilder, this.mConfocalDCMsg.mDCHandle, this.mLstUsedChannels[k], null, null);
						this.miDCState = LEConfocalDLL.LE_GetDistanceRangeLimit(ref this.mConfocalDCMsg.mAryChannelMsg[k].mAryDTRLimit[1], ref this.mConfocalDCMsg.mAryChannelMsg[k].mAryDTRLimit[0], this.mConfocalDCMsg.mDCHandle, this.mLstUsedChannels[k]);
						this.miDCState = LEConfocalDLL.LE_GetDistanceRange(ref this.mConfocalDCMsg.mAryChannelMsg[k].mfDTR, this.mConfocalDCMsg.mDCHandle, this.mLstUsedChannels[k]);
						// The device range is stored divided by 1000.
						this.mConfocalDCMsg.mAryChannelMsg[k].mfDTR /= 1000f;
						if (1 != this.miDCState)
						{
							MessageBox.Show("载入通道" + this.mLstUsedChannels[k].ToString() + "校准文件失败！");
						}
					}
					// Only the last channel's return code decides whether the controller
					// parameters are reloaded into the grid.
					if (this.miDCState == 1)
					{
						this.LoadConfocalParam(ref this.mConfocalDCMsg);
						this.PPYGridDevice.Refresh();
					}
					this.mbCaptureData = true;
					this.BTNMeasure.Text = "停止测量";
					this.LVChannelSelect.Enabled = false;
					this.BTNChannelSelectAll.Enabled = false;
					this.BTNChannelInverse.Enabled = false;
					this.BTNDark.Enabled = true;
					this.BTNTkcCali.Enabled = true;
					this.BTNTkcSave.Enabled = true;
					this.BTNSaveCfg.Enabled = true;
					stringBuilder = null;
					return;
				}
				else
				{
					MessageBox.Show("设备未打开，无法开始测量！");
					return;
				}
			}
			else
			{
				// Disables every channel the device reports, not just the ones that were used.
				for (int l = 0; l < this.mConfocalDCMsg.mSpecCfgHead.iChannels; l++)
				{
					this.miDCState = LEConfocalDLL.LE_EnableChannel(this.mConfocalDCMsg.mDCHandle, l + 1, false);
				}
				this.mbCaptureData = false;
				this.BTNMeasure.Text = "开始测量";
				this.LVChannelSelect.Enabled = true;
				this.BTNChannelSelectAll.Enabled = true;
				this.BTNChannelInverse.Enabled = true;
				this.BTNDark.Enabled = false;
				this.BTNTkcCali.Enabled = false;
				this.BTNTkcSave.Enabled = false;
				this.BTNSaveCfg.Enabled = false;
			}
		}

		/// <summary>
		/// Mirrors a tick into the slot with the same list row index; BTNMeasure_Click reassigns
		/// slots from the ticked rows when measurement starts.
		/// </summary>
		private void LVChannelSelect_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			int index = e.Item.Index;
			if (index >= 0)
			{
				this.mConfocalDCMsg.mAryChannelMsg[index].mbUsed = e.Item.Checked;
			}
		}

		private void BTNChannelInverse_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < this.LVChannelSelect.Items.Count; i++)
			{
				this.LVChannelSelect.Items[i].Checked = !this.LVChannelSelect.Items[i].Checked;
			}
		}

		/// <summary>
		/// Property visibility is set before the object is assigned, so the grid is built with the
		/// new visibility; it follows the user grade in MainForm.mUserGrad.
		/// </summary>
		private void CMBPPYType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			if (comboBox.SelectedIndex != 0)
			{
				if (comboBox.SelectedIndex == 1)
				{
					this.VisibleChannelPropertyByGrad(MainForm.mUserGrad, ref this.mConfocalDCMsg.mAryChannelMsg[this.mCurrentChnPPY]);
					this.PPYGridDevice.SelectedObject = this.mConfocalDCMsg.mAryChannelMsg[this.mCurrentChnPPY];
					this.miPPYMode = 1;
				}
			}
			else
			{
				this.VisibleDevicePropertyByGrad(MainForm.mUserGrad);
				this.PPYGridDevice.SelectedObject = this.mConfocalDCMsg;
				this.miPPYMode = 0;
			}
		}

		/// <summary>
		/// The index may be −1 when the combo is empty; BTNSaveCfg_Click checks for that before
		/// indexing.
		/// </summary>
		private void CMBPPYChannel_SelectedValueChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			this.mCurrentChnPPY = comboBox.SelectedIndex;
			if (1 == this.miPPYMode)
			{
				this.PPYGridDevice.SelectedObject = this.mConfocalDCMsg.mAryChannelMsg[this.mCurrentChnPPY];
			}
		}

		/// <summary>
		/// Flips the Browsable flag by writing the private field of the attribute instance that
		/// TypeDescriptor returns for the property. An unknown property name makes
		/// properties[propertyName] null, and the call then throws.
		/// </summary>
		private void SetPropertyVisibility(object obj, string propertyName, bool visible)
		{
			Type typeFromHandle = typeof(BrowsableAttribute);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
			AttributeCollection attributes = properties[propertyName].Attributes;
			// .NET Framework names the field "browsable"; Mono keeps it in an auto-property's backing field.
			FieldInfo field = typeFromHandle.GetField("browsable", BindingFlags.Instance | BindingFlags.NonPublic) ?? typeFromHandle.GetField("<Browsable>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
			field.SetValue(attributes[typeFromHandle], visible);
		}

		/// <summary>
		/// Same technique for ReadOnlyAttribute, writing its private isReadOnly field.
		/// </summary>
		private void SetPropertyReadOnly(object obj, string propertyName, bool readOnly)
		{
			Type typeFromHandle = typeof(ReadOnlyAttribute);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(obj);
			AttributeCollection attributes = properties[propertyName].Attributes;
			FieldInfo field = typeFromHandle.GetField("isReadOnly", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance);
			field.SetValue(attributes[typeFromHandle], readOnly);
		}

		/// <summary>
		/// The first five controller properties are always shown. Spectrometer count, rows and
		/// columns are hidden for grade 0 and shown for grades 1 and 2; any other grade leaves them
		/// as last set.
		/// </summary>
		private void VisibleDevicePropertyByGrad(int grad)
		{
			bool visible = true;
			this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_FileType", visible);
			this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_SpecType", visible);
			this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_iChannels", visible);
			this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_fEptTime", visible);
			this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_fGain", visible);
			if (grad != 0)
			{
				if (grad == 1 || grad == 2)
				{
					visible = true;
					this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_UiSpecCount", visible);
					this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_iSpecRows", visible);
					this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_iSpecCols", visible);
				}
			}
			else
			{
				visible = false;
				this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_UiSpecCount", visible);
				this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_iSpecRows", visible);
				this.SetPropertyVisibility(this.mConfocalDCMsg, "PPY_iSpecCols", visible);
			}
		}

		/// <summary>
		/// The first six channel properties are always shown. The rest are shown only for grade 2
		/// (grades 0, 1 and others hide them), and the two shaft properties are always hidden.
		/// </summary>
		private void VisibleChannelPropertyByGrad(int grad, ref ChannelMsg chnMsg)
		{
			bool visible = true;
			this.SetPropertyVisibility(chnMsg, "PPY_iChannelIdx", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iRowOffset", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bDarkCorrect", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iPeaks", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iCPeakMode", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_ucRstFilter", visible);
			visible = false;
			if (grad != 0)
			{
				if (grad != 1)
				{
					if (grad == 2)
					{
						visible = true;
					}
				}
				else
				{
					visible = false;
				}
			}
			else
			{
				visible = false;
			}
			this.SetPropertyVisibility(chnMsg, "PPY_AryFiberSN", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_AryLensSN", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iStartPixel", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iEndPixel", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iRealPixels", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iRowCombine", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iColCombine", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iItgCount", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iAvgCount", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_PixelBit", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bBigGaussian", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iBigGaussian", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bSmallGaussian", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iSmallGaussian", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bECHOCorrect", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bRatioCorrect", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iRstAvgCount", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bCutLimitVal", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fCutRatio", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_findPeakType", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iRfnPnt", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fWaveWidth", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iIntervalPnt", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fRfnAngle", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iDvtHigh", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iDvtWidth", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bSubPixel", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fSubPixelRatio", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fHWWidthRatio", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bHeight", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iHeightThd", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bSpace", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iSpaceThd", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bAngle", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fAngleThd", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_bSubtract", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iMaxAngleRef", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iAngleRefThd", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fValidRaThd1", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_fValidRaThd2", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iUniformization", visible);
			this.SetPropertyVisibility(chnMsg, "PPY_iTMShaftRa", false);
			this.SetPropertyVisibility(chnMsg, "PPY_bTMShaft", false);
		}

		/// <summary>
		/// Restores the Dark button and hides its progress label once Dark has ended, and clears
		/// the marker so this happens once per Dark.
		/// </summary>
		public void RefreshControlSta()
		{
			if (this.mAryControlSta[0] && !this.mbDark)
			{
				this.BTNDark.Enabled = true;
				this.LBDarkSta.Visible = false;
				this.mAryControlSta[0] = false;
			}
		}

		/// <summary>
		/// Saves the parameters of the device channel shown in the channel combo to the
		/// configuration file; a closed controller or an empty combo gives a message instead.
		/// </summary>
		private void BTNSaveCfg_Click(object sender, EventArgs e)
		{
			if (this.mConfocalDCMsg.mDCHandle > 0 && this.mCurrentChnPPY >= 0)
			{
				StringBuilder stringBuilder = new StringBuilder(this.DCCfgForm.mCfgPath);
				if (1 == LEConfocalDLL.LE_SaveParamToFile(stringBuilder, this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.mAryChannelMsg[this.mCurrentChnPPY].PPY_iChannelIdx, null, null))
				{
					MessageBox.Show("保存成功！");
					return;
				}
				MessageBox.Show("保存失败！");
				return;
			}
			else
			{
				MessageBox.Show("控制器未打开无法保存！");
			}
		}

		/// <summary>
		/// Clears the trigger counter on the device; only a failure is reported.
		/// </summary>
		private void BTNFCountesy_Click(object sender, EventArgs e)
		{
			this.miDCState = LEConfocalDLL.LE_ClearFractionalCountesy(this.mConfocalDCMsg.mDCHandle);
			if (1 != this.miDCState)
			{
				MessageBox.Show("操作失败！");
			}
		}

		/// <summary>
		/// Entry 0 draws a solid line and entry 1 a dotted line; selecting 0 here applies the style
		/// immediately.
		/// </summary>
		public void InitCmbChartType()
		{
			this.CMBChartType.Items.Clear();
			this.CMBChartType.Items.Add("平滑曲线");
			this.CMBChartType.Items.Add("散点曲线");
			this.CMBChartType.SelectedIndex = 0;
		}

		/// <summary>
		/// Only chart 0 is restyled, whatever the number of channels.
		/// </summary>
		private void CMBChartType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			int selectedIndex = comboBox.SelectedIndex;
			if (selectedIndex != 0)
			{
				if (selectedIndex == 1)
				{
					this.mAryC1Chart[0].ChartGroups[0].ChartData.SeriesList[0].LineStyle.Pattern = LinePatternEnum.Dot;
				}
			}
			else
			{
				this.mAryC1Chart[0].ChartGroups[0].ChartData.SeriesList[0].LineStyle.Pattern = LinePatternEnum.Solid;
			}
		}

		/// <summary>
		/// Converts the mouse pixel position to data coordinates and shows the Y value, with up to
		/// four decimals, in label 1.
		/// </summary>
		private void C1ChartChannel_MouseMove(object sender, MouseEventArgs e)
		{
			C1.Win.C1Chart.C1Chart c1Chart = (C1.Win.C1Chart.C1Chart)sender;
			double num = 0.0;
			double num2 = 0.0;
			c1Chart.ChartGroups.Group0.CoordToDataCoord(e.X, e.Y, ref num, ref num2);
			c1Chart.ChartLabels.LabelsCollection[1].Text = "高度：" + num2.ToString("0.####");
		}

		/// <summary>
		/// Zooms around the cursor. Wheel forward moves each bound 20% toward the cursor: X axis
		/// 0–640 with the cursor at 320 becomes 64–576. Wheel back moves each bound 20% away from
		/// it: the same axis becomes −64–704. Results are truncated to integers.
		/// </summary>
		private void C1ChartChannel_MouseWheel(object sender, MouseEventArgs e)
		{
			C1.Win.C1Chart.C1Chart c1Chart = (C1.Win.C1Chart.C1Chart)sender;
			double num = 0.0;
			double num2 = 0.0;
			c1Chart.ChartGroups.Group0.CoordToDataCoord(e.X, e.Y, ref num, ref num2);
			int minX;
			int maxX;
			int minY;
			int maxY;
			if (e.Delta > 0)
			{
				minX = (int)(c1Chart.ChartArea.AxisX.Min * 0.8 + num * 0.2);
				maxX = (int)(c1Chart.ChartArea.AxisX.Max * 0.8 + num * 0.2);
				minY = (int)(c1Chart.ChartArea.AxisY.Min * 0.8 + num2 * 0.2);
				maxY = (int)(c1Chart.ChartArea.AxisY.Max * 0.8 + num2 * 0.2);
				this.SetChartAxisArea(ref c1Chart, minX, maxX, minY, maxY);
				return;
			}
			int minX2 = (int)(c1Chart.ChartArea.AxisX.Min * 1.2 - num * 0.2);
			int maxX2 = (int)(c1Chart.ChartArea.AxisX.Max * 1.2 - num * 0.2);
			int minY2 = (int)(c1Chart.ChartArea.AxisY.Min * 1.2 - num2 * 0.2);
			int maxY2 = (int)(c1Chart.ChartArea.AxisY.Max * 1.2 - num2 * 0.2);
			this.SetChartAxisArea(ref c1Chart, minX2, maxX2, minY2, maxY2);
		}

		/// <summary>
		/// Right click resets to fixed bounds of 0–728 by 0–3072, independent of the channel's own
		/// pixel count and maximum intensity.
		/// </summary>
		private void C1ChartChannel_MouseUp(object sender, MouseEventArgs e)
		{
			C1.Win.C1Chart.C1Chart chartObj = (C1.Win.C1Chart.C1Chart)sender;
			if (MouseButtons.Right == e.Button)
			{
				this.SetChartAxisArea(ref chartObj, 0, 728, 0, 3072);
			}
		}

		/// <summary>
		/// Only records the choice and shows the thickness-calibration group for thickness mode;
		/// CheckChangeMeasureMode applies it later. Any index other than 0 or 1 still sets the
		/// pending flag with the previous mode.
		/// </summary>
		private void CMBMeasureMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			int selectedIndex = comboBox.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.mMidMMode = MeasureMode.MM_DISTANCE;
				this.GBTkcRaCali.Visible = false;
			}
			else if (selectedIndex == 1)
			{
				this.mMidMMode = MeasureMode.MM_THICKNESS;
				this.GBTkcRaCali.Visible = true;
			}
			this.mbChangeMMode = true;
		}

		/// <summary>
		/// Index 0 selects distance mode, matching the handler above.
		/// </summary>
		private void InitMeasureMode()
		{
			this.CMBMeasureMode.Items.Clear();
			this.CMBMeasureMode.Items.Add("位移模式");
			this.CMBMeasureMode.Items.Add("厚度模式");
			this.CMBMeasureMode.SelectedIndex = 0;
		}

		/// <summary>
		/// Applies the pending mode, rebuilds the grid with 1 or 3 rows, and shows the second X
		/// marker's grid line only in thickness mode, for the charts of the used channels.
		/// </summary>
		public void CheckChangeMeasureMode()
		{
			if (this.mbChangeMMode)
			{
				this.mConfocalDCMsg.mMeasureMode = this.mMidMMode;
				if (this.mConfocalDCMsg.mMeasureMode == MeasureMode.MM_DISTANCE)
				{
					this.ResetDGVRst(ref this.DGVChannelsRst, ref this.mLstUsedChannels, 1);
					for (int i = 0; i < this.mLstUsedChannels.Count; i++)
					{
						this.mAryC1Chart[i].ChartArea.AxisX.ValueLabels[1].GridLine = false;
					}
				}
				else
				{
					this.ResetDGVRst(ref this.DGVChannelsRst, ref this.mLstUsedChannels, 3);
					for (int j = 0; j < this.mLstUsedChannels.Count; j++)
					{
						this.mAryC1Chart[j].ChartArea.AxisX.ValueLabels[1].GridLine = true;
					}
				}
				this.mbChangeMMode = false;
			}
		}

		/// <summary>
		/// Calibrates with mfTKCaliData on slot 0's device channel only and reports the return code
		/// on failure.
		/// </summary>
		public bool CalicTKRa()
		{
			int num = LEConfocalDLL.LE_CaliTKRa(this.mfTKCaliData, this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.mAryChannelMsg[0].PPY_iChannelIdx, null, null);
			bool result;
			if (1 == num)
			{
				MessageBox.Show("校准成功！");
				result = true;
			}
			else
			{
				MessageBox.Show("校准失败，错误码：" + num.ToString());
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Rejects empty or unparsable text and otherwise stores the value and raises mbTKCali
		/// without calling the device. Parsing is needed even with the key filter, which lets a
		/// second '.' through, so "1.2.3" still fails here.
		/// </summary>
		private void BTNTkcCali_Click(object sender, EventArgs e)
		{
			if ("" == this.TBTKCaliData.Text)
			{
				MessageBox.Show("厚度校准值不能为空，请输入！");
				return;
			}
			float num;
			if (!float.TryParse(this.TBTKCaliData.Text, out num))
			{
				MessageBox.Show("厚度校准值不是有效数字，请重新输入！");
				return;
			}
			this.mfTKCaliData = num;
			this.mbTKCali = true;
		}

		/// <summary>
		/// After confirmation, requires a material name of 1–20 characters and saves the
		/// coefficient under that name to the TK path for slot 0's device channel.
		/// </summary>
		private void BTNTkcSave_Click(object sender, EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show("确认以当前材质名称保存当前系数至文件？", "提示", MessageBoxButtons.YesNo))
			{
				if (this.TBTKCName.Text.Length > 20 || this.TBTKCName.Text.Length <= 0)
				{
					MessageBox.Show("材质名称长度不合规范，请将材质名称长度确保在1~20个字以内！");
					return;
				}
				StringBuilder stringBuilder = new StringBuilder(this.DCCfgForm.mTKPath);
				StringBuilder stringBuilder2 = new StringBuilder(this.TBTKCName.Text);
				int num = LEConfocalDLL.LE_SaveTKRa(stringBuilder, stringBuilder2, this.mConfocalDCMsg.mDCHandle, this.mConfocalDCMsg.mAryChannelMsg[0].PPY_iChannelIdx, null, null);
				if (1 == num)
				{
					MessageBox.Show("存档成功！");
					return;
				}
				MessageBox.Show("存档失败，错误码：！" + num.ToString());
			}
		}

		public void DisplaySpFrequency()
		{
			this.LBSPFrequency.Text = this.mCurSpFrequency.ToString() + "fps";
		}

		/// <summary>
		/// Lets through only digits, '.' and backspace.
		/// </summary>
		private void TBTKCaliData_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\b' && e.KeyChar != '.' && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Appends to testFps.csv in the current directory and writes the header again on every
		/// call; cnt must not exceed pData's length. Any exception is swallowed, so a failed write
		/// shows nothing.
		/// </summary>
		public void ExportFpsToCSV(int[] pData, int cnt)
		{
			try
			{
				StreamWriter streamWriter = new StreamWriter("testFps.csv", true, Encoding.ASCII);
				streamWriter.Write("Idx,Thickness\n");
				for (int i = 0; i < cnt; i++)
				{
					streamWriter.Write(i.ToString() + "," + pData[i] + "\n");
				}
				streamWriter.Flush();
				streamWriter.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows the text chosen by the last parameter push.
		/// </summary>
		public void UpdateParamChange()
		{
			this.LBParamSetSta.Text = this.mParamChangedSta[this.miPrmSStaIdx];
		}

		/// <summary>
		/// The percentage is shown only when the query returns 1; otherwise the label keeps its
		/// previous text.
		/// </summary>
		public void DisplayDarkRate()
		{
			int num = 0;
			if (1 == LEConfocalDLL.LE_GetDarkRate(ref num, this.mConfocalDCMsg.mDCHandle, 1))
			{
				this.LBDarkSta.Text = this.mDarkRateSta + num.ToString() + "%";
			}
		}

		/// <summary>
		/// While capturing, sends every flagged calculation parameter of each used slot to its
		/// device channel and clears the flag. Flag n sends parameter id n, except flags 1–4: flag
		/// 1 sends id 3, flag 2 id 4, flag 3 id 1 and flag 4 id 2. As in ChangeDeviceParam, 1000000
		/// means nothing was sent, and only the last call's return code sets the status.
		/// </summary>
		public void ChangeCalcParam()
		{
			try
			{
				int num = 1000000;
				int num2 = 0;
				if (this.mbCaptureData)
				{
					for (int i = 0; i < this.mLstUsedChannels.Count; i++)
					{
						num2 = this.mLstUsedChannels[i];
						if (num2 > 0)
						{
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[1])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(3, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.bBigGaussian, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[1] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[2])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(4, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.iBigGausDim, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[2] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[3])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(1, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.bSmallGaussian, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[3] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[4])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(2, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.iSmallGausDim, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[4] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[5])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(5, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.bDarkCorrect, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[5] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[6])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(6, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.bECHOCorrect, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[6] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[7])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(7, this.mConfocalDCMsg.mAryChannelMsg[i].mItnPrd.bRatioCorrect, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[7] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[8])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(8, this.mConfocalDCMsg.mAryChannelMsg[i].mRstPrd.iRstAvgCount, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[8] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[9])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(9, this.mConfocalDCMsg.mAryChannelMsg[i].mRstPrd.bCutLimitVal, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[9] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[10])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(10, this.mConfocalDCMsg.mAryChannelMsg[i].mRstPrd.fCutRatio, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[10] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[11])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(11, (int)this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.findPeakType, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[11] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[12])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(12, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iRfnPnt, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[12] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[13])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(13, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fWaveWidth, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[13] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[14])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(14, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iIntervalPnt, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[14] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[15])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(15, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fRfnAngle, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[15] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[16])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(16, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iDvtHigh, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[16] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[17])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(17, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iDvtWidth, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[17] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[18])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(18, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bSubPixel, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[18] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[19])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(19, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fSubPixelRatio, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[19] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[20])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(20, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fHWWidthRatio, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[20] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[21])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(21, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bHeight, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[21] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[22])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(22, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iHeightThd, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[22] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[23])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(23, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bSpace, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[23] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[24])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(24, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iSpaceThd, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[24] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[25])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(25, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bAngle, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[25] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[26])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(26, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fAngleThd, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[26] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[27])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(27, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bSubtract, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[27] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[28])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(28, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iPeaks, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[28] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[36])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(36, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iCPeakMode, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[36] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[42])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(42, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iMaxAngleRef, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[42] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[43])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(43, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iAngleRefThd, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[43] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[44])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(44, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fValidRaThd1, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[44] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[45])
							{
								num = LEConfocalDLL.LE_SetCalcParamFloat(45, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.fValidRaThd2, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[45] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[46])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(46, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iUniformization, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[46] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[47])
							{
								num = LEConfocalDLL.LE_SetCalcParamInt(47, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.iTMShaftRa, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[47] = false;
							}
							if (this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[48])
							{
								num = LEConfocalDLL.LE_SetCalcParamBool(48, this.mConfocalDCMsg.mAryChannelMsg[i].mCalicPeaksCfg.bTMShaft, this.mConfocalDCMsg.mDCHandle, num2);
								this.mConfocalDCMsg.mAryChannelMsg[i].mAryPrmChanged[48] = false;
							}
						}
					}
					if (num < 1000000)
					{
						if (1 == num)
						{
							this.miPrmSStaIdx = 1;
						}
						else
						{
							this.miPrmSStaIdx = 2;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Shows the stack trace from the first occurrence of that marker text, or the
				// whole trace when it is absent (IndexOf −1 becomes 0).
				MessageBox.Show("Params change error:" + ex.StackTrace.Substring(Math.Max(0, ex.StackTrace.IndexOf("行号"))));
			}
		}

		/// <summary>
		/// DCCfgForm is not in components, so it is disposed separately.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				this.DCCfgForm.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. C1ChartChannel stays hidden as the chart template, and the measure-mode
		/// and chart-style labels and the chart-style combo start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConfocalForm));
			this.C1ChartChannel = new C1.Win.C1Chart.C1Chart();
			this.label1 = new Label();
			this.TBDeviceSN = new TextBox();
			this.CMBMeasureMode = new ComboBox();
			this.label2 = new Label();
			this.BTNOpenDevice = new Button();
			this.LVChannelSelect = new ListView();
			this.BTNChannelSelectAll = new Button();
			this.BTNChannelInverse = new Button();
			this.PPYGridDevice = new PropertyGrid();
			this.GBResult = new GroupBox();
			this.TBThickness = new TextBox();
			this.LBDistance3 = new Label();
			this.LBDistance2 = new Label();
			this.LBDistance1 = new Label();
			this.TBDistance2 = new TextBox();
			this.TBDistance1 = new TextBox();
			this.LBUnit = new Label();
			this.GBIntensityLine = new GroupBox();
			this.BTNCfgDlg = new Button();
			this.BTNDark = new Button();
			this.DGVChannelsRst = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.BTNMeasure = new Button();
			this.CMBPPYChannel = new ComboBox();
			this.CMBPPYType = new ComboBox();
			this.BTNSaveCfg = new Button();
			this.BTNFCountesy = new Button();
			this.LBChartType = new Label();
			this.CMBChartType = new ComboBox();
			this.GBTkcRaCali = new GroupBox();
			this.BTNTkcSave = new Button();
			this.TBTKCName = new TextBox();
			this.LBTkcName = new Label();
			this.label3 = new Label();
			this.TBTKCaliData = new TextBox();
			this.BTNTkcCali = new Button();
			this.LBSPFrequency = new Label();
			this.LBParamSetSta = new Label();
			this.LBDarkSta = new Label();
			((ISupportInitialize)this.C1ChartChannel).BeginInit();
			this.GBResult.SuspendLayout();
			this.GBIntensityLine.SuspendLayout();
			((ISupportInitialize)this.DGVChannelsRst).BeginInit();
			this.GBTkcRaCali.SuspendLayout();
			base.SuspendLayout();
			((Control)this.C1ChartChannel).BackColor = Color.FromArgb(192, 255, 192);
			((baseChart)this.C1ChartChannel).Location = new Point(259, 119);
			((Control)this.C1ChartChannel).Name = "C1ChartChannel";
			((baseChart)this.C1ChartChannel).PropBag = componentResourceManager.GetString("C1ChartChannel.PropBag");
			((baseChart)this.C1ChartChannel).Size = new Size(256, 184);
			((Control)this.C1ChartChannel).TabIndex = 0;
			((baseChart)this.C1ChartChannel).Visible = false;
			((Control)this.C1ChartChannel).MouseMove += this.C1ChartChannel_MouseMove;
			((Control)this.C1ChartChannel).MouseUp += this.C1ChartChannel_MouseUp;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(3, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(89, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "控制器序列号：";
			this.TBDeviceSN.Location = new Point(86, 6);
			this.TBDeviceSN.Name = "TBDeviceSN";
			this.TBDeviceSN.ReadOnly = true;
			this.TBDeviceSN.Size = new Size(106, 21);
			this.TBDeviceSN.TabIndex = 2;
			this.CMBMeasureMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CMBMeasureMode.FormattingEnabled = true;
			this.CMBMeasureMode.Location = new Point(86, 35);
			this.CMBMeasureMode.Name = "CMBMeasureMode";
			this.CMBMeasureMode.Size = new Size(88, 20);
			this.CMBMeasureMode.TabIndex = 4;
			this.CMBMeasureMode.SelectedIndexChanged += this.CMBMeasureMode_SelectedIndexChanged;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(27, 38);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "测量模式：";
			this.label2.Visible = false;
			this.BTNOpenDevice.Location = new Point(12, 94);
			this.BTNOpenDevice.Name = "BTNOpenDevice";
			this.BTNOpenDevice.Size = new Size(68, 31);
			this.BTNOpenDevice.TabIndex = 5;
			this.BTNOpenDevice.Text = "打开设备";
			this.BTNOpenDevice.UseVisualStyleBackColor = true;
			this.BTNOpenDevice.Click += this.BTNOpenDevice_Click;
			this.LVChannelSelect.BackColor = Color.FromArgb(128, 255, 128);
			this.LVChannelSelect.CheckBoxes = true;
			this.LVChannelSelect.ForeColor = Color.FromArgb(128, 128, 255);
			this.LVChannelSelect.GridLines = true;
			this.LVChannelSelect.Location = new Point(12, 164);
			this.LVChannelSelect.Name = "LVChannelSelect";
			this.LVChannelSelect.Size = new Size(84, 158);
			this.LVChannelSelect.TabIndex = 10;
			this.LVChannelSelect.UseCompatibleStateImageBehavior = false;
			this.LVChannelSelect.ItemChecked += this.LVChannelSelect_ItemChecked;
			this.BTNChannelSelectAll.Location = new Point(10, 135);
			this.BTNChannelSelectAll.Name = "BTNChannelSelectAll";
			this.BTNChannelSelectAll.Size = new Size(43, 23);
			this.BTNChannelSelectAll.TabIndex = 11;
			this.BTNChannelSelectAll.Text = "全选";
			this.BTNChannelSelectAll.UseVisualStyleBackColor = true;
			this.BTNChannelSelectAll.Click += this.BTNChannelSelectAll_Click;
			this.BTNChannelInverse.Location = new Point(56, 135);
			this.BTNChannelInverse.Name = "BTNChannelInverse";
			this.BTNChannelInverse.Size = new Size(43, 23);
			this.BTNChannelInverse.TabIndex = 11;
			this.BTNChannelInverse.Text = "反选";
			this.BTNChannelInverse.UseVisualStyleBackColor = true;
			this.BTNChannelInverse.Click += this.BTNChannelInverse_Click;
			this.PPYGridDevice.Location = new Point(1142, 187);
			this.PPYGridDevice.Name = "PPYGridDevice";
			this.PPYGridDevice.PropertySort = PropertySort.NoSort;
			this.PPYGridDevice.Size = new Size(175, 436);
			this.PPYGridDevice.TabIndex = 12;
			this.GBResult.Controls.Add(this.TBThickness);
			this.GBResult.Controls.Add(this.LBDistance3);
			this.GBResult.Controls.Add(this.LBDistance2);
			this.GBResult.Controls.Add(this.LBDistance1);
			this.GBResult.Controls.Add(this.TBDistance2);
			this.GBResult.Controls.Add(this.TBDistance1);
			this.GBResult.Controls.Add(this.LBUnit);
			this.GBResult.Location = new Point(197, -4);
			this.GBResult.Name = "GBResult";
			this.GBResult.Size = new Size(1083, 100);
			this.GBResult.TabIndex = 13;
			this.GBResult.TabStop = false;
			this.TBThickness.BackColor = Color.Lime;
			this.TBThickness.Font = new Font("Arial", 36f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TBThickness.Location = new Point(804, 21);
			this.TBThickness.Name = "TBThickness";
			this.TBThickness.Size = new Size(263, 63);
			this.TBThickness.TabIndex = 4;
			this.TBThickness.Text = "0";
			this.LBDistance3.Font = new Font("宋体", 18f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.LBDistance3.Location = new Point(771, 10);
			this.LBDistance3.Name = "LBDistance3";
			this.LBDistance3.RightToLeft = RightToLeft.No;
			this.LBDistance3.Size = new Size(32, 87);
			this.LBDistance3.TabIndex = 3;
			this.LBDistance3.Text = "厚度";
			this.LBDistance3.TextAlign = ContentAlignment.MiddleCenter;
			this.LBDistance2.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBDistance2.Location = new Point(395, 10);
			this.LBDistance2.Name = "LBDistance2";
			this.LBDistance2.Size = new Size(32, 87);
			this.LBDistance2.TabIndex = 2;
			this.LBDistance2.Text = "高度二";
			this.LBDistance1.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBDistance1.Location = new Point(88, 11);
			this.LBDistance1.Name = "LBDistance1";
			this.LBDistance1.Size = new Size(35, 87);
			this.LBDistance1.TabIndex = 2;
			this.LBDistance1.Text = "高度一";
			this.TBDistance2.BackColor = Color.Lime;
			this.TBDistance2.Font = new Font("Arial", 36f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TBDistance2.Location = new Point(430, 21);
			this.TBDistance2.Name = "TBDistance2";
			this.TBDistance2.Size = new Size(262, 63);
			this.TBDistance2.TabIndex = 1;
			this.TBDistance2.Text = "0";
			this.TBDistance1.BackColor = Color.Lime;
			this.TBDistance1.Font = new Font("Arial", 36f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TBDistance1.Location = new Point(125, 21);
			this.TBDistance1.Name = "TBDistance1";
			this.TBDistance1.Size = new Size(261, 63);
			this.TBDistance1.TabIndex = 1;
			this.TBDistance1.Text = "0";
			this.LBUnit.Font = new Font("Microsoft Sans Serif", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.LBUnit.Location = new Point(5, 13);
			this.LBUnit.Name = "LBUnit";
			this.LBUnit.Size = new Size(85, 80);
			this.LBUnit.TabIndex = 0;
			this.LBUnit.Text = "单位：um";
			this.GBIntensityLine.Controls.Add(this.C1ChartChannel);
			this.GBIntensityLine.Location = new Point(197, 156);
			this.GBIntensityLine.Name = "GBIntensityLine";
			this.GBIntensityLine.Size = new Size(939, 502);
			this.GBIntensityLine.TabIndex = 14;
			this.GBIntensityLine.TabStop = false;
			this.BTNCfgDlg.Location = new Point(7, 400);
			this.BTNCfgDlg.Name = "BTNCfgDlg";
			this.BTNCfgDlg.Size = new Size(68, 31);
			this.BTNCfgDlg.TabIndex = 16;
			this.BTNCfgDlg.Text = "参数设置";
			this.BTNCfgDlg.UseVisualStyleBackColor = true;
			this.BTNCfgDlg.Click += this.BTNCfgDlg_Click;
			this.BTNDark.Enabled = false;
			this.BTNDark.Location = new Point(7, 360);
			this.BTNDark.Name = "BTNDark";
			this.BTNDark.Size = new Size(68, 31);
			this.BTNDark.TabIndex = 17;
			this.BTNDark.Text = "Dark";
			this.BTNDark.UseVisualStyleBackColor = true;
			this.BTNDark.Click += this.BTNDark_Click;
			this.DGVChannelsRst.AllowUserToAddRows = false;
			this.DGVChannelsRst.AllowUserToDeleteRows = false;
			this.DGVChannelsRst.AllowUserToResizeColumns = false;
			this.DGVChannelsRst.AllowUserToResizeRows = false;
			this.DGVChannelsRst.BorderStyle = BorderStyle.None;
			this.DGVChannelsRst.ColumnHeadersHeight = 30;
			this.DGVChannelsRst.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DGVChannelsRst.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1
			});
			this.DGVChannelsRst.EnableHeadersVisualStyles = false;
			this.DGVChannelsRst.GridColor = SystemColors.AppWorkspace;
			this.DGVChannelsRst.Location = new Point(197, 4);
			this.DGVChannelsRst.Name = "DGVChannelsRst";
			this.DGVChannelsRst.RowHeadersWidth = 50;
			this.DGVChannelsRst.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DGVChannelsRst.RowTemplate.Height = 23;
			this.DGVChannelsRst.Size = new Size(1083, 153);
			this.DGVChannelsRst.TabIndex = 18;
			this.Column1.HeaderText = "通道1";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.BTNMeasure.Enabled = false;
			this.BTNMeasure.Location = new Point(94, 94);
			this.BTNMeasure.Name = "BTNMeasure";
			this.BTNMeasure.Size = new Size(68, 31);
			this.BTNMeasure.TabIndex = 19;
			this.BTNMeasure.Text = "开始测量";
			this.BTNMeasure.UseVisualStyleBackColor = true;
			this.BTNMeasure.Click += this.BTNMeasure_Click;
			this.CMBPPYChannel.FormattingEnabled = true;
			this.CMBPPYChannel.Location = new Point(1142, 164);
			this.CMBPPYChannel.Name = "CMBPPYChannel";
			this.CMBPPYChannel.Size = new Size(81, 20);
			this.CMBPPYChannel.TabIndex = 20;
			this.CMBPPYChannel.SelectedValueChanged += this.CMBPPYChannel_SelectedValueChanged;
			this.CMBPPYType.FormattingEnabled = true;
			this.CMBPPYType.Location = new Point(1234, 190);
			this.CMBPPYType.Name = "CMBPPYType";
			this.CMBPPYType.Size = new Size(81, 20);
			this.CMBPPYType.TabIndex = 21;
			this.CMBPPYType.SelectedIndexChanged += this.CMBPPYType_SelectedIndexChanged;
			this.BTNSaveCfg.Enabled = false;
			this.BTNSaveCfg.Location = new Point(1145, 627);
			this.BTNSaveCfg.Name = "BTNSaveCfg";
			this.BTNSaveCfg.Size = new Size(58, 27);
			this.BTNSaveCfg.TabIndex = 22;
			this.BTNSaveCfg.Text = "保存";
			this.BTNSaveCfg.UseVisualStyleBackColor = true;
			this.BTNSaveCfg.Click += this.BTNSaveCfg_Click;
			this.BTNFCountesy.Location = new Point(83, 359);
			this.BTNFCountesy.Name = "BTNFCountesy";
			this.BTNFCountesy.Size = new Size(68, 33);
			this.BTNFCountesy.TabIndex = 23;
			this.BTNFCountesy.Text = "清零触发计数";
			this.BTNFCountesy.UseVisualStyleBackColor = true;
			this.BTNFCountesy.Click += this.BTNFCountesy_Click;
			this.LBChartType.AutoSize = true;
			this.LBChartType.Location = new Point(27, 66);
			this.LBChartType.Name = "LBChartType";
			this.LBChartType.Size = new Size(65, 12);
			this.LBChartType.TabIndex = 24;
			this.LBChartType.Text = "图表样式：";
			this.LBChartType.Visible = false;
			this.CMBChartType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CMBChartType.FormattingEnabled = true;
			this.CMBChartType.Location = new Point(86, 62);
			this.CMBChartType.Name = "CMBChartType";
			this.CMBChartType.Size = new Size(88, 20);
			this.CMBChartType.TabIndex = 25;
			this.CMBChartType.Visible = false;
			this.CMBChartType.SelectedIndexChanged += this.CMBChartType_SelectedIndexChanged;
			this.GBTkcRaCali.Controls.Add(this.BTNTkcSave);
			this.GBTkcRaCali.Controls.Add(this.TBTKCName);
			this.GBTkcRaCali.Controls.Add(this.LBTkcName);
			this.GBTkcRaCali.Controls.Add(this.label3);
			this.GBTkcRaCali.Controls.Add(this.TBTKCaliData);
			this.GBTkcRaCali.Controls.Add(this.BTNTkcCali);
			this.GBTkcRaCali.Location = new Point(10, 441);
			this.GBTkcRaCali.Name = "GBTkcRaCali";
			this.GBTkcRaCali.Size = new Size(154, 182);
			this.GBTkcRaCali.TabIndex = 26;
			this.GBTkcRaCali.TabStop = false;
			this.GBTkcRaCali.Text = "厚度系数校准";
			this.BTNTkcSave.Enabled = false;
			this.BTNTkcSave.Location = new Point(72, 81);
			this.BTNTkcSave.Name = "BTNTkcSave";
			this.BTNTkcSave.Size = new Size(50, 31);
			this.BTNTkcSave.TabIndex = 5;
			this.BTNTkcSave.Text = "存档";
			this.BTNTkcSave.UseVisualStyleBackColor = true;
			this.BTNTkcSave.Click += this.BTNTkcSave_Click;
			this.TBTKCName.Location = new Point(63, 43);
			this.TBTKCName.Name = "TBTKCName";
			this.TBTKCName.Size = new Size(84, 21);
			this.TBTKCName.TabIndex = 4;
			this.LBTkcName.AutoSize = true;
			this.LBTkcName.Location = new Point(9, 48);
			this.LBTkcName.Name = "LBTkcName";
			this.LBTkcName.Size = new Size(53, 12);
			this.LBTkcName.TabIndex = 3;
			this.LBTkcName.Text = "材质名称";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(6, 22);
			this.label3.Name = "label3";
			this.label3.Size = new Size(89, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "校准厚度（um）";
			this.TBTKCaliData.Location = new Point(94, 17);
			this.TBTKCaliData.Name = "TBTKCaliData";
			this.TBTKCaliData.Size = new Size(55, 21);
			this.TBTKCaliData.TabIndex = 1;
			this.TBTKCaliData.KeyPress += this.TBTKCaliData_KeyPress;
			this.BTNTkcCali.Enabled = false;
			this.BTNTkcCali.Location = new Point(12, 81);
			this.BTNTkcCali.Name = "BTNTkcCali";
			this.BTNTkcCali.Size = new Size(50, 31);
			this.BTNTkcCali.TabIndex = 0;
			this.BTNTkcCali.Text = "校准";
			this.BTNTkcCali.UseVisualStyleBackColor = true;
			this.BTNTkcCali.Click += this.BTNTkcCali_Click;
			this.LBSPFrequency.AutoSize = true;
			this.LBSPFrequency.Location = new Point(143, 172);
			this.LBSPFrequency.Name = "LBSPFrequency";
			this.LBSPFrequency.Size = new Size(47, 12);
			this.LBSPFrequency.TabIndex = 1;
			this.LBSPFrequency.Text = "4000fps";
			this.LBParamSetSta.AutoSize = true;
			this.LBParamSetSta.Location = new Point(1227, 168);
			this.LBParamSetSta.Name = "LBParamSetSta";
			this.LBParamSetSta.Size = new Size(77, 12);
			this.LBParamSetSta.TabIndex = 27;
			this.LBParamSetSta.Text = "参数修改失败";
			this.LBDarkSta.AutoSize = true;
			this.LBDarkSta.Location = new Point(19, 335);
			this.LBDarkSta.Name = "LBDarkSta";
			this.LBDarkSta.Size = new Size(0, 12);
			this.LBDarkSta.TabIndex = 28;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(230, 255, 191);
			base.ClientSize = new Size(1323, 659);
			base.Controls.Add(this.LBDarkSta);
			base.Controls.Add(this.LBParamSetSta);
			base.Controls.Add(this.LBSPFrequency);
			base.Controls.Add(this.GBTkcRaCali);
			base.Controls.Add(this.CMBChartType);
			base.Controls.Add(this.LBChartType);
			base.Controls.Add(this.BTNFCountesy);
			base.Controls.Add(this.BTNSaveCfg);
			base.Controls.Add(this.CMBPPYType);
			base.Controls.Add(this.CMBPPYChannel);
			base.Controls.Add(this.BTNMeasure);
			base.Controls.Add(this.DGVChannelsRst);
			base.Controls.Add(this.BTNDark);
			base.Controls.Add(this.BTNCfgDlg);
			base.Controls.Add(this.GBResult);
			base.Controls.Add(this.PPYGridDevice);
			base.Controls.Add(this.BTNChannelInverse);
			base.Controls.Add(this.BTNChannelSelectAll);
			base.Controls.Add(this.LVChannelSelect);
			base.Controls.Add(this.BTNOpenDevice);
			base.Controls.Add(this.CMBMeasureMode);
			base.Controls.Add(this.TBDeviceSN);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.GBIntensityLine);
			base.Name = "ConfocalForm";
			this.Text = "ConfocalForm";
			base.Load += this.ConfocalForm_Load;
			((ISupportInitialize)this.C1ChartChannel).EndInit();
			this.GBResult.ResumeLayout(false);
			this.GBResult.PerformLayout();
			this.GBIntensityLine.ResumeLayout(false);
			((ISupportInitialize)this.DGVChannelsRst).EndInit();
			this.GBTkcRaCali.ResumeLayout(false);
			this.GBTkcRaCali.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

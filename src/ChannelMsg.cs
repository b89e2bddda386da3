/*
 * Holds the state of one measurement channel: a private channel configuration, three computation
 * parameter holders, the range values, and fixed-size public buffers for wavelengths, intensity
 * data, peak positions and results. The PPY_ properties expose members of those holders, plus
 * mfDTR, to a System.ComponentModel-driven editor such as a PropertyGrid, grouped by Category and
 * labelled by DisplayName. Every computation-parameter setter except PPY_ucRstFilter also sets its
 * own slot in mAryPrmChanged, so code reading the flags can tell which parameters were edited. Six
 * hidden setters replace out-of-range input with a fixed default. The class only sets flags; it
 * never clears them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace VeldeTor
{
    /// <summary>
    /// 此类提供用于描述通道功能的信息与方法。
    /// </summary>
    public class ChannelMsg
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ChannelMsg()
        {
            // The configuration holder stays private; its members are reachable only through the
            // channel-information PPY_ wrappers. These pass values straight through with no range
            // check and set no mAryPrmChanged flag, so an edit to the start pixel, row combine or
            // pixel bit count is not reported through the flags. ReadOnly(true) on the channel
            // index and row offset wrappers only stops editing in a property grid; code can still
            // assign through their setters. Every wrapper reads and writes this holder's members
            // directly, so it is built here before any wrapper is used.
            mChannelCfg = new ChannelConfigure();
            // mItnPrd carries the intensity-processing options: the large and small Gaussian
            // filter switches with their dimensions, and the dark, echo and ratio correction
            // switches. Their wrappers set flags 1 to 7 in that order, starting with the
            // large-filter switch at 1; no wrapper in this class sets slot 0. A new wrapper needs
            // an unused slot below 49, the array length, or its setter throws
            // IndexOutOfRangeException on the first assignment.
            mItnPrd = new IntensityProduct();
            // mRstPrd holds result post-processing: the custom result average count (flag 8), the
            // extreme-value cut switch (flag 9) and the cut ratio (flag 10). Its fourth wrapper,
            // PPY_ucRstFilter for the averaging mode, writes the value without setting any flag. A
            // change of averaging mode alone therefore leaves mAryPrmChanged exactly as it was,
            // unlike every other computation parameter.
            mRstPrd = new ResultProduct();
            // mCalicPeaksCfg holds the peak-search settings; its visible wrappers use flags 11 to
            // 28 and 36, the hidden ones 42 to 48. Six hidden setters clamp: an out-of-range value
            // is replaced by a default, and the flag is still set. Example: assigning 300 to
            // PPY_iMaxAngleRef fails value < 300 and stores 45, while 299 is kept.
            // PPY_iAngleRefThd falls back to 10, PPY_iUniformization (1 to 99) to 9, and
            // PPY_iTMShaftRa to 5. The two valid-ratio setters accept values above 0 up to 100, so
            // 100 is kept and 0 becomes 50.
            mCalicPeaksCfg = new CalicPeaksConfigure();
            // A new channel starts as not in use. mbUsed is a public field with no PPY_ wrapper,
            // so nothing in this class changes it afterwards and no mAryPrmChanged slot tracks it;
            // callers set it directly.
            mbUsed = false;
            // Field initializers run before the constructor body, so mAryDTRLimit already exists
            // here as a zero-filled two-element array. Index 0 and index 1 are its only valid
            // slots, holding the two range limits, and both start at 0. No PPY_ wrapper exposes
            // these limits, so they change only through direct writes to the public array.
            mAryDTRLimit[0] = 0;
            // Fields not touched here keep their initializer or default values: mChannelState,
            // mCapturedCnt and mAvgRst start at 0, and mMaxItn at 4096. The buffers are fixed at
            // construction: 728 wavelengths, 100 entries for each per-result array, and 72800
            // values for each of the two intensity arrays, which is 728 × 100. Nothing in this
            // class resizes them, so a writer indexing past these lengths gets
            // IndexOutOfRangeException. The averaged peak arrays hold two entries each and
            // mAryPeakItn holds five.
            mAryDTRLimit[1] = 0;
            // The range starts at 0. PPY_fDTRange, shown as the range in millimetres, reads and
            // writes this field directly rather than a member of the configuration holder, and its
            // setter sets no mAryPrmChanged flag. Its ReadOnly(true) attribute stops editing only
            // in a property grid; code can still assign through the setter.
            mfDTR = 0;
        }
        /// <summary>
        /// 通道使用标志。
        /// </summary>
        public bool mbUsed;
        /// <summary>
        /// 储存通道配置参数的结构体。
        /// </summary>
        private ChannelConfigure mChannelCfg;
        /// <summary>
        /// 图谱参数
        /// </summary>
        public IntensityProduct mItnPrd;
        /// <summary>
        /// 计算结果参数。
        /// </summary>
        public ResultProduct mRstPrd;
        /// <summary>
        /// 寻峰的配置参数。
        /// </summary>
        public CalicPeaksConfigure mCalicPeaksCfg;
        /// <summary>
        /// 存储通道的量程上下限信息。
        /// </summary>
        public float[] mAryDTRLimit = new float[2];

        /// <summary>
        /// mfDTR is kept separately from mAryDTRLimit. Nothing in this class derives one from the
        /// other or checks that this value lies between the two limits, so code that updates the
        /// limits must also update this value if the two are to agree.
        /// </summary>
        public float mfDTR;//通道量程
        /// <summary>
        /// 存储通道当前的采集状态
        /// </summary>
        public int mChannelState;
        /// <summary>
        /// 存储通道已经采集到有效值计数器。
        /// </summary>
        public int mCapturedCnt;
        /// <summary>
        /// 通道计算的平均结果。
        /// </summary>
        public double mAvgRst;
        /// <summary>
        /// 存储通道平均光谱的UnintRa。
        /// </summary>
        public float mAvgUnitRa;
        /// <summary>
        /// 存储通道平均光谱的PixelMaxItnRa。
        /// </summary>
        public float mPixelMaxItnRa;
        /// <summary>
        /// 存储通道光谱左峰的平均位置。
        /// </summary>
        public double[] mAvgDT = new double[2];
        /// <summary>
        /// 存储通道光谱波峰的平均波长。
        /// </summary>
        public float[] mAvgWave = new float[2];

        /// <summary>
        /// 存储通道光谱波峰的平均信号。
        /// </summary>
        public int[] mAvgItn = new int[2];

        /// <summary>
        /// 存储通道光谱能量数据的上限值。
        /// </summary>
        public int mMaxItn = 4096;
        /// <summary>
        /// 通道波长信息。
        /// </summary>
        public float[] mAryWaveLen = new float[728];

        /// <summary>
        /// 设备测量结果数据。
        /// </summary>
        public double[] mAryDeviceRst = new double[100];
        /// <summary>
        /// 设备图谱数据。
        /// </summary>
        public int[] mAryDeviceRscItn = new int[72800];
        /// <summary>
        /// 设备最终图谱数据。
        /// </summary>
        public int[] mAryDeviceItn = new int[728 * 100];

        /// <summary>
        /// 设备unitRa数据
        /// </summary>
        public float[] mAryDeviceUnitRa = new float[100];
        /// <summary>
        ///  设备峰值对应波长数据。
        /// </summary>
        public float[] mAryDevicePeakWave = new float[100];
        /// <summary>
        /// 差动右峰位置。
        /// </summary>
        public double[] mAryDT1 = new double[100];
        /// <summary>
        ///  差动右峰位置。
        /// </summary>
        public double[] mAryDT2 = new double[100];
        /// <summary>
        /// 差动右峰的峰值波长。
        /// </summary>
        public float[] mAryDevicePeakWave2 = new float[100];
        /// <summary>
        /// 如果计算参数进行了修改，需要将该标记设为真。
        /// </summary>
        public bool[] mAryPrmChanged = new bool[49];

        /// <summary>
        /// 存储通道左右两次峰值的高度值，用于空头插入修正算法修正空头波长。
        /// </summary>
        public int[] mAryPeakItn = new int[5];

        #region 对通道配置参数ChannelCofigure<类型>进行封装----------------------------
        /// <summary>
        /// CCS 获取通道序号。
        /// </summary>
        [Description("当前通道的序号")]
        [Category("通道信息"), DisplayName("通道序号"), Browsable(true), ReadOnly(true)]
        public System.Int32 PPY_iChannelIdx { get { return mChannelCfg.iChannelIdx; } set { mChannelCfg.iChannelIdx = value; } }
        /// <summary>
        /// 获取当前通道所使用的光纤序列号。
        /// </summary>
        [Description("当前通道使用的光纤序列号，默认为空。")]
        [Category("通道信息"), DisplayName("光纤序列号"), Browsable(true)]
        public System.Char[] PPY_AryFiberSN { get { return mChannelCfg.AryFiberSN; } set { mChannelCfg.AryFiberSN = value; } }
        /// <summary>
        /// 获取当前通道所使用的探头序列号。
        /// </summary>
        [Description("当前通道使用的探头序列号，默认为空。")]
        [Category("通道信息"), DisplayName("探头序列号"), Browsable(true)]
        public System.Char[] PPY_AryLensSN { get { return mChannelCfg.AryLensSN; } set { mChannelCfg.AryLensSN = value; } }

        /// <summary>
        /// 获取当前通道量程。
        /// </summary>
        [Description("当前通道量程，单位为mm")]
        [Category("通道信息"), DisplayName("量程(mm)"), Browsable(true), ReadOnly(true)]
        public float PPY_fDTRange { get { return mfDTR; } set { mfDTR = value; } }

        /// <summary>
        /// 获取当前通道使用的起点像素列序号。
        /// </summary>
        [Description("当前通道使用的起点像素列序号。")]
        [Category("通道信息"), DisplayName("起点像素"), Browsable(true)]
        public System.Int32 PPY_iStartPixel { get { return mChannelCfg.iStartPixel; } set { mChannelCfg.iStartPixel = value; } }
        /// <summary>
        /// 获取当前通道使用的终点像素列序号。
        /// </summary>
        [Description("当前通道使用的终点像素列序号。")]
        [Category("通道信息"), DisplayName("终点像素"), Browsable(true)]
        public System.Int32 PPY_iEndPixel { get { return mChannelCfg.iEndPixel; } set { mChannelCfg.iEndPixel = value; } }
        /// <summary>
        /// 获取当前通道在进行行合并及列合并后获得的实际像素数。
        /// </summary>
        [Description("当前通道在进行行合并及列合并后获得的实际像素数。")]
        [Category("通道信息"), DisplayName("实际像素数"), Browsable(true)]
        public System.Int32 PPY_iRealPixels { get { return mChannelCfg.iRealPixels; } set { mChannelCfg.iRealPixels = value; } }
        /// <summary>
        /// 获取当前通道能量占用的行数。
        /// </summary>
        [Description("当前通道能量占用的行数。")]
        [Category("通道信息"), DisplayName("合并行数"), Browsable(true)]
        public System.Int32 PPY_iRowCombine { get { return mChannelCfg.iRowCombine; } set { mChannelCfg.iRowCombine = value; } }
        /// <summary>
        /// 获取当前通道能量占用的列数。
        /// </summary>
        [Description("当前通道能量占用的列数。")]
        [Category("通道信息"), DisplayName("合并列数"), Browsable(true)]
        public System.Int32 PPY_iColCombine { get { return mChannelCfg.iColCombine; } set { mChannelCfg.iColCombine = value; } }
        /// <summary>
        /// 获取当前通道所得每帧能量的积分次数。
        /// </summary>
        [Description("当前通道所得每帧能量的积分次数。")]
        [Category("通道信息"), DisplayName("积分次数"), Browsable(true)]
        public System.Int32 PPY_iItgCount { get { return mChannelCfg.iItgCount; } set { mChannelCfg.iItgCount = value; } }

        /// <summary>
        /// 获取当前通道所得每帧能量的平均次数。
        /// </summary>
        [Description("当前通道所得每帧能量的平均次数。")]
        [Category("通道信息"), DisplayName("平均次数"), Browsable(true)]
        public System.Int32 PPY_iAvgCount { get { return mChannelCfg.iAvgCount; } set { mChannelCfg.iAvgCount = value; } }
        /// <summary>
        /// 获取当前通道光斑在感光芯片上的位置。
        /// </summary>
        [Description("当前通道光斑在感光芯片上的位置。")]
        [Category("通道信息"), DisplayName("光斑位置"), Browsable(true), ReadOnly(true)]
        public System.Int32 PPY_iRowOffset { get { return mChannelCfg.iRowOffset; } set { mChannelCfg.iRowOffset = value; } }

        /// <summary>
        /// 获取当前通道感光芯片每个像素数据的数据位数。
        /// </summary>
        [Description("当前通道感光芯片每个像素数据的数据位数。")]
        [Category("通道信息"), DisplayName("数据位"), Browsable(true)]
        public System.Byte PPY_PixelBit { get { return mChannelCfg.PixelBit; } set { mChannelCfg.PixelBit = value; } }

        #endregion

        #region 对计算参数结构体type IntensityProduct,ResultProduct,CalicPeaksConfigure.进行直接封装--

        /// <summary>
        /// CCS 获取或设置大高斯滤波算法作用选项
        /// </summary>
        [Description("能量数据处理大滤波选项")]
        [Category("计算参数"), DisplayName("大滤波"), Browsable(true)]
        public bool PPY_bBigGaussian { get { return mItnPrd.bBigGaussian; } set { mItnPrd.bBigGaussian = value; mAryPrmChanged[1] = true; } }
        /// <summary>
        /// CCS 获取大高斯滤波算法的基数
        /// </summary>
        [Description("能量数据处理大滤波基数")]
        [Category("计算参数"), DisplayName("大滤波基数"), Browsable(true)]
        public System.Int32 PPY_iBigGaussian { get { return mItnPrd.iBigGausDim; } set { mItnPrd.iBigGausDim = value; mAryPrmChanged[2] = true; } }
        /// <summary>
        /// 获取或设置小高斯滤波算法作用的选项
        /// </summary>
        [Description("能量数据处理小滤波选项")]
        [Category("计算参数"), DisplayName("小滤波"), Browsable(true)]
        public bool PPY_bSmallGaussian { get { return mItnPrd.bSmallGaussian; } set { mItnPrd.bSmallGaussian = value; mAryPrmChanged[3] = true; } }
        /// <summary>
        /// 获取或设置小高斯滤波算法的基数
        /// </summary>
        [Description("能量数据处理小滤波基数")]
        [Category("计算参数"), DisplayName("小滤波基数"), Browsable(true)]
        public System.Int32 PPY_iSmallGaussian { get { return mItnPrd.iSmallGausDim; } set { mItnPrd.iSmallGausDim = value; mAryPrmChanged[4] = true; } }
        /// <summary>
        /// 获取或设置灰度数据暗电平(Dark)修正作用的选项
        /// </summary>
        [Description("光谱曲线数据Dark修正选项")]
        [Category("计算参数"), DisplayName("Dark修正"), Browsable(true)]
        public bool PPY_bDarkCorrect { get { return mItnPrd.bDarkCorrect; } set { mItnPrd.bDarkCorrect = value; mAryPrmChanged[5] = true; } }
        /// <summary>
        /// 获取或设置灰度数据传统(Echo)修正作用的选项
        /// </summary>
        [Description("光谱曲线数据比例修正选项")]
        [Category("计算参数"), DisplayName("光谱比例修正"), Browsable(true)]
        public bool PPY_bECHOCorrect { get { return mItnPrd.bECHOCorrect; } set { mItnPrd.bECHOCorrect = value; mAryPrmChanged[6] = true; } }
        /// <summary>
        /// 获取或设置灰度数据比例(Ratio)修正作用的选项
        /// </summary>
        [Description("光谱曲线数据LED比例修正选项")]
        [Category("计算参数"), DisplayName("LED比例修正"), Browsable(true)]
        public bool PPY_bRatioCorrect { get { return mItnPrd.bRatioCorrect; } set { mItnPrd.bRatioCorrect = value; mAryPrmChanged[7] = true; } }
        /// <summary>
        /// 获取或设置使用自定义平均模式时测量结果的平均次数
        /// </summary>
        [Description("使用自定义平均模式时测量结果的平均次数")]
        [Category("计算参数"), DisplayName("结果平均次数"), Browsable(true)]
        public System.Int32 PPY_iRstAvgCount { get { return mRstPrd.iRstAvgCount; } set { mRstPrd.iRstAvgCount = value; mAryPrmChanged[8] = true; } }
        /// <summary>
        /// 获取或设置对测量结果进行后处理，去极值的选项
        /// </summary>
        [Description("对测量结果进行后处理，去极值选项")]
        [Category("计算参数"), DisplayName("去极值选项"), Browsable(true)]
        public bool PPY_bCutLimitVal { get { return mRstPrd.bCutLimitVal; } set { mRstPrd.bCutLimitVal = value; mAryPrmChanged[9] = true; } }
        /// <summary>
        /// 获取或设置对测量结果进行去极值处理时去极值的比例
        /// </summary>
        [Description("对测量结果进行去极值处理时去极值的比例")]
        [Category("计算参数"), DisplayName("去极值比例"), Browsable(true)]
        public System.Single PPY_fCutRatio { get { return mRstPrd.fCutRatio; } set { mRstPrd.fCutRatio = value; mAryPrmChanged[10] = true; } }
        /// <summary>
        /// 获取或设置寻峰所使用的模式
        /// </summary>
        [Description("寻峰所使用的模式")]
        [Category("计算参数"), DisplayName("寻峰算法"), Browsable(true)]
        public System.Byte PPY_findPeakType { get { return mCalicPeaksCfg.findPeakType; } set { mCalicPeaksCfg.findPeakType = value; mAryPrmChanged[11] = true; } }
        /// <summary>
        /// 获取或设置寻峰时左右参照点
        /// </summary>
        [Description("寻峰时左右参照点")]
        [Category("计算参数"), DisplayName("左右参考点"), Browsable(true)]
        public System.Int32 PPY_iRfnPnt { get { return mCalicPeaksCfg.iRfnPnt; } set { mCalicPeaksCfg.iRfnPnt = value; mAryPrmChanged[12] = true; } }
        /// <summary>
        /// 获取或设置寻峰时最小波宽
        /// </summary>
        [Description("寻峰时最小波宽")]
        [Category("计算参数"), DisplayName("波宽度"), Browsable(true)]
        public System.Single PPY_fWaveWidth { get { return mCalicPeaksCfg.fWaveWidth; } set { mCalicPeaksCfg.fWaveWidth = value; mAryPrmChanged[13] = true; } }
        /// <summary>
        /// 获取或设置寻峰时以2个参照点中间间隔的点数
        /// </summary>
        [Description("寻峰时每2个参照点中间间隔的点数，默认为0。")]
        [Category("计算参数"), DisplayName("间距点数"), Browsable(true)]
        public System.Int32 PPY_iIntervalPnt { get { return mCalicPeaksCfg.iIntervalPnt; } set { mCalicPeaksCfg.iIntervalPnt = value; mAryPrmChanged[14] = true; } }
        /// <summary>
        /// 获取或设置有效峰的最小允许角度
        /// </summary>
        [Description("有效峰的最小允许角度")]
        [Category("计算参数"), DisplayName("参考角度"), Browsable(true)]
        public System.Single PPY_fRfnAngle { get { return mCalicPeaksCfg.fRfnAngle; } set { mCalicPeaksCfg.fRfnAngle = value; mAryPrmChanged[15] = true; } }
        /// <summary>
        /// 获取或设置在使用导数寻峰模式时，有效峰谷高度阈值
        /// </summary>
        [Description("在使用导数寻峰模式时，有效峰谷高度阈值")]
        [Category("计算参数"), DisplayName("有效峰谷高度阈值"), Browsable(true)]
        public System.Int32 PPY_iDvtHigh { get { return mCalicPeaksCfg.iDvtHigh; } set { mCalicPeaksCfg.iDvtHigh = value; mAryPrmChanged[16] = true; } }
        /// <summary>
        /// 获取或设置在使用导数寻峰模式时，有效峰谷宽度阈值
        /// </summary>
        [Description("在使用导数寻峰模式时，有效峰谷宽度阈值")]
        [Category("计算参数"), DisplayName("有效峰谷宽度阈值"), Browsable(true)]
        public System.Int32 PPY_iDvtWidth { get { return mCalicPeaksCfg.iDvtWidth; } set { mCalicPeaksCfg.iDvtWidth = value; mAryPrmChanged[17] = true; } }
        /// <summary>
        /// 获取或设置计算波峰位置时是否使用高分辨率的亚像素算法
        /// </summary>
        [Description("计算波峰位置时是否使用高分辨率的亚像素算法，默认使用。")]
        [Category("计算参数"), DisplayName("亚像素选项"), Browsable(true)]
        public System.Boolean PPY_bSubPixel { get { return mCalicPeaksCfg.bSubPixel; } set { mCalicPeaksCfg.bSubPixel = value; mAryPrmChanged[18] = true; } }
        /// <summary>
        /// 获取或设置使用亚像素算法时取样的比例
        /// </summary>
        [Description("使用亚像素算法时取样的比例,其值以百分比的形式显示，取值范围为1~99，默认为90。")]
        [Category("计算参数"), DisplayName("亚像素比例"), Browsable(true)]
        public System.Single PPY_fSubPixelRatio { get { return mCalicPeaksCfg.fSubPixelRatio; } set { mCalicPeaksCfg.fSubPixelRatio = value; mAryPrmChanged[19] = true; } }
        /// <summary>
        /// 获取或设置计算半波宽时，半波宽高度占峰高度的比例
        /// </summary>
        [Description("计算半波宽时，半波宽高度占峰高度的比例，以百分比的形式显示，取值范围为1~99，默认为50。")]
        [Category("计算参数"), DisplayName("半波宽比例"), Browsable(true)]
        public System.Single PPY_fHWWidthRatio { get { return mCalicPeaksCfg.fHWWidthRatio; } set { mCalicPeaksCfg.fHWWidthRatio = value; mAryPrmChanged[20] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时是否使用高度阈值
        /// </summary>
        [Description("筛选峰时是否使用高度阈值，默认使用。")]
        [Category("计算参数"), DisplayName("高度阈值选项"), Browsable(true)]
        public System.Boolean PPY_bHeight { get { return mCalicPeaksCfg.bHeight; } set { mCalicPeaksCfg.bHeight = value; mAryPrmChanged[21] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时高度阈值的值
        /// </summary>
        [Description("高度阈值的值，默认为70。")]
        [Category("计算参数"), DisplayName("高度阈值"), Browsable(true)]
        public System.Int32 PPY_iHeightThd { get { return mCalicPeaksCfg.iHeightThd; } set { mCalicPeaksCfg.iHeightThd = value; mAryPrmChanged[22] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时是否使用峰间距阈值
        /// </summary>
        [Description("筛选峰时是否使用峰间距阈值，默认使用。")]
        [Category("计算参数"), DisplayName("峰间距阈值选项"), Browsable(true)]
        public System.Boolean PPY_bSpace { get { return mCalicPeaksCfg.bSpace; } set { mCalicPeaksCfg.bSpace = value; mAryPrmChanged[23] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时峰间距阈值的值
        /// </summary>
        [Description("峰间距阈值的值，默认为30。")]
        [Category("计算参数"), DisplayName("峰间距阈值"), Browsable(true)]
        public System.Int32 PPY_iSpaceThd { get { return mCalicPeaksCfg.iSpaceThd; } set { mCalicPeaksCfg.iSpaceThd = value; mAryPrmChanged[24] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时是否使用角度阈值
        /// </summary>
        [Description("筛选峰时是否使用角度阈值，默认使用。")]
        [Category("计算参数"), DisplayName("角度阈值选项"), Browsable(true)]
        public System.Boolean PPY_bAngle { get { return mCalicPeaksCfg.bAngle; } set { mCalicPeaksCfg.bAngle = value; mAryPrmChanged[25] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时角度阈值的值
        /// </summary>
        [Description("角度阈值的值，默认为50。")]
        [Category("计算参数"), DisplayName("角度阈值"), Browsable(true)]
        public System.Single PPY_fAngleThd { get { return mCalicPeaksCfg.fAngleThd; } set { mCalicPeaksCfg.fAngleThd = value; mAryPrmChanged[26] = true; } }
        /// <summary>
        /// 获取或设置筛选峰时是否使用波峰差值过滤
        /// </summary>
        [Description("波峰差值过滤选项，默认使用。")]
        [Category("计算参数"), DisplayName("差值过滤选项"), Browsable(true)]
        public System.Boolean PPY_bSubtract { get { return mCalicPeaksCfg.bSubtract; } set { mCalicPeaksCfg.bSubtract = value; mAryPrmChanged[27] = true; } }
        /// <summary>
        /// 获取或设置筛选原始峰时期望峰的数量
        /// </summary>
        [Description("期望获取的峰数量，单边测量不透明材质请输入1，单边透明材质请输入2。")]
        [Category("计算参数"), DisplayName("期望峰数量"), Browsable(true)]
        public System.Int32 PPY_iPeaks { get { return mCalicPeaksCfg.iPeaks; } set { mCalicPeaksCfg.iPeaks = value; mAryPrmChanged[28] = true; } }
        /// <summary>
        /// 获取或设置筛选原始峰时取峰的模式
        /// </summary>
        [Description("取峰模式，取最优峰请输入0，取最左锋请输入1，取最右锋请输入2")]
        [Category("计算参数"), DisplayName("取峰模式"), Browsable(true)]
        public System.Int32 PPY_iCPeakMode { get { return mCalicPeaksCfg.iCPeakMode; } set { mCalicPeaksCfg.iCPeakMode = value; mAryPrmChanged[36] = true; } }

        /// <summary>
        /// 获取或设置测量结果平均模式
        /// </summary>
        [Description("测量结果平均的模式，分为不同频率的定时器及自定义平均次数2种。")]
        [Category("计算参数"), DisplayName("结果平均模式"), Browsable(true)]
        public System.Byte PPY_ucRstFilter { get { return mRstPrd.ucRstFilter; } set { mRstPrd.ucRstFilter = value; } }
        /// <summary>
        /// 获取或设置使用角度过滤峰时，所查看的最大参照点数
        /// </summary>
        [Description("使用角度过滤峰时，所查看的最大参照点数。")]
        [Category("计算参数"), DisplayName("角度过滤最大参照点数"), Browsable(false)]
        public System.Int32 PPY_iMaxAngleRef { get { return mCalicPeaksCfg.iMaxAngleRef; } set { mCalicPeaksCfg.iMaxAngleRef = value > 0 && value < 300 ? value : 45; mAryPrmChanged[42] = true; } }
        /// <summary>
        /// 获取或设置有效峰满足角度条件的最少点数
        /// </summary>
        [Description("有效峰满足角度条件的最少点数。")]
        [Category("计算参数"), DisplayName("有效峰参照点数阈值"), Browsable(false)]
        public System.Int32 PPY_iAngleRefThd { get { return mCalicPeaksCfg.iAngleRefThd; } set { mCalicPeaksCfg.iAngleRefThd = value > 0 && value < 300 ? value : 10; mAryPrmChanged[43] = true; } }
        /// <summary>
        /// 获取或设置有效峰满足角度条件有效点数占总参照点数的比例1
        /// </summary>
        [Description("有效峰单边满足角度条件有效点数占总参照点数的比例1,单位为%。")]
        [Category("计算参数"), DisplayName("有效点数比例1"), Browsable(false)]
        public System.Single PPY_fValidRaThd1 { get { return mCalicPeaksCfg.fValidRaThd1; } set { mCalicPeaksCfg.fValidRaThd1 = value > 0 && value <= 100 ? value : 50; mAryPrmChanged[44] = true; } }
        /// <summary>
        /// 获取或设置有效峰满足角度条件有效点数占总参照点数的比例2
        /// </summary>
        [Description("有效峰单边满足角度条件有效点数占总参照点数的比例2,单位为%。")]
        [Category("计算参数"), DisplayName("有效点数比例2"), Browsable(false)]
        public System.Single PPY_fValidRaThd2 { get { return mCalicPeaksCfg.fValidRaThd2; } set { mCalicPeaksCfg.fValidRaThd2 = value > 0 && value <= 100 ? value : 50; mAryPrmChanged[45] = true; } }
        /// <summary>
        /// 获取或设置光谱与波长归一化比例。
        /// </summary>
        [Description("光谱与波长归一化比例。")]
        [Category("计算参数"), DisplayName("归一化比例"), Browsable(false)]
        public System.Int32 PPY_iUniformization { get { return mCalicPeaksCfg.iUniformization; } set { mCalicPeaksCfg.iUniformization = value > 0 && value < 100 ? value : 9; mAryPrmChanged[46] = true; } }
        /// <summary>
        /// 获取或设置时间轴滤波系数。
        /// </summary>
        [Description("时间轴滤波系数。")]
        [Category("计算参数"), DisplayName("时间轴滤波系数"), Browsable(false)]
        public System.Int32 PPY_iTMShaftRa { get { return mCalicPeaksCfg.iTMShaftRa; } set { mCalicPeaksCfg.iTMShaftRa = value > 0 && value < 300 ? value : 5; mAryPrmChanged[47] = true; } }
        /// <summary>
        /// 获取或设置时间轴滤波开关。
        /// </summary>
        [Description("时间轴滤波开关。")]
        [Category("计算参数"), DisplayName("时间轴滤波"), Browsable(false)]
        public bool PPY_bTMShaft { get { return mCalicPeaksCfg.bTMShaft; } set { mCalicPeaksCfg.bTMShaft = value; mAryPrmChanged[48] = true; } }

        #endregion
    }

}

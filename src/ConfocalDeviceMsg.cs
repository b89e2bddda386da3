/*
 * Holds the state of one confocal measurement device for the application layer: identity strings,
 * measurement results for three channels, and two configuration headers whose fields are exposed
 * as PPY_ properties. The System.ComponentModel attributes let a property grid show, group and
 * describe those properties, and hide or lock some of them. Most setters write through to
 * mDCfgHeadFile or mSpecCfgHead and also set a fixed slot in mAryDCParamChange, so code receiving
 * this object can tell which parameters were edited. The exposure and gain setters clamp against
 * range arrays in mSpecCfgHead, so those ranges, and mSamples for exposure, should be set before
 * the values themselves.
 */
using System.ComponentModel;

namespace VeldeTor
{
    /// <summary>
    /// 应用层定义的设备信息类
    /// </summary>
    public class ConfocalDeviceMsg
    {
        public DeviceConfigureHeadFile mDCfgHeadFile;      ///< 与设备配合使用的文件头信息
        public SpecConfigureHead mSpecCfgHead;             ///< 控制器配置文件头信息
        public int mDCHandle;                              ///< 设备句柄
        public string mDeviceSN;                           ///< 设备编号
        public string mFiberSN;                            ///< 光纤编号
        public string mLensSN;                             ///< 镜头编号
        public MeasureMode mMeasureMode;                   ///< 测量模式，0：表面模式；1：薄膜模式
        public float mEpt;                                 ///< 曝光时间（单位ms）
        public float mGain;                                ///< 增益(单位dB)
        public float mEptRange;                            ///< 曝光时间变化幅度
        public float mGainRange;                           ///< 增益变化幅度
        /// <summary>
        /// Kept apart from mTriggerModeStr, which starts as the continuous-mode text and is what
        /// the trigger property edits.
        /// </summary>
        public int mTriggerMode;                           ///< 触发模式 0为连续模式，2为外触发模式
        public string mTriggerModeStr = "连续模式";          ///< 外触发模式转换成Str类型
        public int mSamples;                               ///< 控制器采样频率，在连续模式时
        /// <summary>
        /// Each result array has one slot per channel, matching the three ChannelMsg entries built
        /// in the constructor.
        /// </summary>
        public double[] mAryDistance1Val = new double[3];  ///< 厚度模式下，前表面测量结果数组
        public double[] mAryDistance2Val = new double[3];  ///< 厚度模式下，后表面测量结果数组
        public double[] mAryThickness = new double[3];     ///< 测量厚度数组
        /// <summary>
        /// One row per channel, with two range values per row.
        /// </summary>
        public float[,] mAryDistanceRange = new float[3,2]; ///< 各个测量通道数据采集范围数组

        /// <summary>
        /// 每个通道的对应的数据
        /// </summary>
        public ChannelMsg[] mAryChannelMsg = new ChannelMsg[3];

        /// <summary>
        /// The setters below use slots 0 to 11 only; the exposure-range, gain-range and
        /// frame-packing setters mark no slot. The initializer may use the constant declared after
        /// it because constants do not depend on field order.
        /// </summary>
        public bool[] mAryDCParamChange = new bool[COUNT_DCPARAM20]; ///< 当作为参数传递给过程函数时，判断数组对应下标项参数是否被用户改变了
        public const int COUNT_DCPARAM20 = 20;                       ///< 如果在传递过程中需要改变SetDeviceConfigure函数，此项需要增大

        /// <summary>
        /// Creates both headers and all three channel entries, so the properties and the channel
        /// array do not start out null.
        /// </summary>
        public ConfocalDeviceMsg()
        {
            mDCfgHeadFile = new DeviceConfigureHeadFile();
            mSpecCfgHead = new SpecConfigureHead();
            for (int i = 0; i < 3; i++)
                mAryChannelMsg[i] = new ChannelMsg();
        }
        #region*************使用设备配置属性性.*****************
        /// <summary>
        /// ReadOnly and Browsable only affect the property grid; code can still call this setter,
        /// which marks slot 0.
        /// </summary>
        [ReadOnly(true), Category("文件")]
        [DisplayName("文件类型"), Description("当前选中文件类型。")]
        [Browsable(true)]
        public int PPY_FileType
        {
            get { return mDCfgHeadFile.iFileType; }
            set
            {
                mDCfgHeadFile.iFileType = value;
                mAryDCParamChange[0] = true;
            }

        }
        [DisplayName("类型"), ReadOnly(true), Browsable(false)]
        [Category("控制器"), Description("当前控制器使用的传感器型号")]
        public int PPY_SpecType
        {
            get { return mDCfgHeadFile.iSpecType; }
            set
            {
                mDCfgHeadFile.iSpecType = value;
                mAryDCParamChange[1] = true;
            }
        }
        [DisplayName("配置数量"), Browsable(false)]
        [Description("当前选中文件中包含的控制器配置文件数量")]
        [Category("控制器")]
        public uint PPY_UiSpecCount
        {
            get { return mDCfgHeadFile.uiSpecCount; }
            set
            {
                mDCfgHeadFile.uiSpecCount = value;
                mAryDCParamChange[2] = true;
            }
        }
        [DisplayName("最大行数"), Browsable(false), Category("控制器")]
        [Description("控制器的最大行数")]
        public int PPY_iSpecRows
        {
            get { return mDCfgHeadFile.iSpecRows; }
            set
            {
                mDCfgHeadFile.iSpecRows = value;
                mAryDCParamChange[3] = true;
            }
        }
        [DisplayName("最大列数"), Browsable(false)]
        [Description("控制器感光芯片最大列数")]
        [Category("控制器")]
        public int PPY_iSpecCols
        {
            get { return mDCfgHeadFile.iSpecCols; }
            set
            {
                mDCfgHeadFile.iSpecCols = value;
                mAryDCParamChange[4] = true;
            }
        }
        [ReadOnly(true), Category("控制器"), Browsable(true)]
        [DisplayName("通道数量"), Description("当前配置文件包含的总通道数量")]
        public int PPY_iChannels
        {
            get { return mSpecCfgHead.iChannels; }
            set
            {
                mSpecCfgHead.iChannels = value;
                mAryDCParamChange[5] = true;
            }
        }
        [Description("控制器曝光时间,单位为ms"), Browsable(true)]
        [DisplayName("曝光时间"), Category("控制器")]
        public float PPY_fEptTime
        {
            get { return mSpecCfgHead.fExposureTime; }
            set
            {
                // Clamps to the [min, max] pair in fEptRanage, then caps the time to fit one
                // sample period. With mSamples at 1000 the cap is 1000/1000 - 0.16 = 0.84 ms. The
                // cap comes after the range clamp, so it can push the value below the minimum.
                value = value < mSpecCfgHead.fEptRanage[0] ? mSpecCfgHead.fEptRanage[0] : value;
                value = value > mSpecCfgHead.fEptRanage[1] ? mSpecCfgHead.fEptRanage[1] : value;
                if (mSamples > 0)
                {
                    value = value > 1000.0f / mSamples - 0.16f ? 1000.0f / mSamples - 0.16f : value;
                }
                // A high rate can make the cap negative: 10000 samples gives 0.1 - 0.16 = -0.06,
                // which this line turns into 0.015 ms.
                value = value <= 0.0f ? 0.015f : value;//曝光时间最小设置为0.015ms
                mSpecCfgHead.fExposureTime = value;
                mAryDCParamChange[6] = true;
            }
        }
        [ReadOnly(true), Category("控制器")]
        [DisplayName("最小曝光时间")]
        [Description("控制器最小可设曝光时间,单位为ms"), Browsable(true)]
        public float PPY_fMinEpt
        {
            set
            {
                // Written directly with no change flag; PPY_fEptTime reads this bound the next
                // time it is set.
                mSpecCfgHead.fEptRanage[0] = value;
            }
            get { return mSpecCfgHead.fEptRanage[0]; }
        }
        [DisplayName("最大曝光时间"), Category("控制器"), ReadOnly(true)]
        [Description("控制器最大可设曝光时间,单位为ms"), Browsable(true)]
        public float PPY_fMaxEpt
        {
            set
            {
                mSpecCfgHead.fEptRanage[1] = value;
            }
            get { return mSpecCfgHead.fEptRanage[1]; }
        }

        [Browsable(true)]
        [Category("控制器"), DisplayName("增益")]
        [Description("控制器的增益,其值应设为2的倍数或0")]
        public float PPY_fGain
        {
            get { return mSpecCfgHead.fGain; }
            set
            {
                // Clamps to the [min, max] pair in fGainRange before the even-value step below.
                value = value < mSpecCfgHead.fGainRange[0] ? mSpecCfgHead.fGainRange[0] : value;
                value = value > mSpecCfgHead.fGainRange[1] ? mSpecCfgHead.fGainRange[1] : value;
                // A positive value that is not a multiple of 2 is lowered by 1, so 5 becomes 4 and
                // 0 stays 0. The result is not clamped again.
                value = value > 0 && (0.0f != value % 2) ? value - 1 : value;
                mSpecCfgHead.fGain = value;
                mAryDCParamChange[7] = true;
            }
        }
        [Category("控制器"), DisplayName("最小增益")]
        [Description("控制器的最小可设增益"), Browsable(true)]
        [ReadOnly(true)]
        public float PPY_fMinGain
        {
            set
            {
                // Like the exposure bounds, written with no change flag and read by PPY_fGain on
                // its next set.
                mSpecCfgHead.fGainRange[0] = value;
            }
            get { return mSpecCfgHead.fGainRange[0]; }
        }
        [Category("控制器"), DisplayName("最大增益")]
        [Description("控制器的最大可设增益"), Browsable(true)]
        [ReadOnly(true)]
        public float PPY_fMaxGain
        {
            set
            {
                mSpecCfgHead.fGainRange[1] = value;
            }
            get { return mSpecCfgHead.fGainRange[1]; }
        }
        /// <summary>
        /// The TriggerMode converter supplies the choices. Only the string is stored here; this
        /// setter leaves mTriggerMode unchanged.
        /// </summary>
        [TypeConverter(typeof(TriggerMode))]
        [Category("控制器"), DisplayName("触发模式"), Description("控制器使用的触发模式，0为连续模式，2为外触发模式")]
        public string PPY_strTriggerMode
        {
            get { return mTriggerModeStr; }
            set
            {
                mTriggerModeStr = value;
                mAryDCParamChange[8] = true;
            }
        }
        [DisplayName("采样频率"), Category("控制器"), Description("控制器当前使用的采样频率")]
        public int PPY_FPS
        {
            get { return mSamples; }
            set
            {
                // Stored without checks; PPY_fEptTime divides by this only when it is positive.
                mSamples = value;
                mAryDCParamChange[9] = true;
            }
        }
        [Category("控制器"), DisplayName("分频系数"), Description("当控制器使用外触发模式时，接收到该参数设置的数量个数的触发信号采集一帧数据。")]
        public int PPY_iCounterVal
        {
            get { return mSpecCfgHead.iCounterVal; }
            set
            {
                mSpecCfgHead.iCounterVal = value;
                mAryDCParamChange[10] = true;
            }
        }
        [DisplayName("心跳时间"), Description("软件出现异常情况时，控制器与软件通讯不上允许的超时时间，默认为3000ms,最小可设置为500ms。")]
        [Category("控制器")]
        public int PPY_iHTime
        {
            get { return mSpecCfgHead.iHTime; }
            set
            {
                // Values below 1000 are raised to 1000, so 500 becomes 1000.
                mSpecCfgHead.iHTime = value >= 1000 ? value : 1000;
                mAryDCParamChange[11] = true;
            }
        }
        [Description("数据传输时，单次传输打包的数据帧数量。"), ReadOnly(true)]
        [Category("控制器"), Browsable(true)]
        [DisplayName("帧打包数")]
        public int PPY_iMergeFrame
        {
            get { return mSpecCfgHead.iMergeFrame; }
            // Accepts 1 to 10 frames and falls back to 1 for anything else, such as 0 or 12.
            // Unlike most setters, it marks no slot in mAryDCParamChange.
            set { mSpecCfgHead.iMergeFrame = (value > 0 && value <= 10) ? value : 1; }
        }
        #endregion
    }
}

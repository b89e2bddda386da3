/*
 * Defines default-filled parameter blocks for a device configuration: a file header, a
 * spectrometer header, a per-channel block, and settings for intensity processing, result
 * filtering and peak finding. Each class calls its own init method from its constructor, so a new
 * instance holds usable defaults without further calls. The intensity, result and peak classes
 * make that init method public, so callers can restore defaults on an object they already hold.
 * The header and spectrometer classes keep theirs private, so their defaults can only be obtained
 * by constructing a new instance.
 */
using System;

namespace VeldeTor
{
    //SPEC类型
    public enum SPEC_TYPE
    {
        /// <summary>
        /// The only member, value 0; DeviceConfigureHeadFile stores it as a plain int in iSpecType.
        /// </summary>
        SPECTYPE_MATRIX_LINE = 0                 //矩阵
    }

    //------------------------------------------------------
    //下位机设备参数通讯数据结构体
    //-----------------------------------------------------
    public class DeviceConfigureHeadFile
    {
        public int iFileType;                    //文件类型
        public UInt32 uiOffBit;                  //文件相对头部偏移量
        public int iSpecType;                    //SPEC类型
        public UInt32 uiSpecBit;                 //SPEC长度
        public UInt32 uiSpecCount;               //SECP数量
        public int iSpecRows;                    //SPEC行数
        public int iSpecCols;                    //SPEC列数

        //------------------------------------
        public DeviceConfigureHeadFile()
        {
            InitDcfgHeadFile();
        }
        //------------------------------------
        private void InitDcfgHeadFile()
        {
            this.iFileType = 0;
            this.uiOffBit = 0;
            // The cast is needed because iSpecType is an int, not the enum type.
            this.iSpecType = (int)SPEC_TYPE.SPECTYPE_MATRIX_LINE;	//矩阵
            this.uiSpecBit = 147601952;
            this.uiSpecCount = 0;
            // The defaults describe a 1024-row by 1280-column matrix; ChannelConfigure's default
            // iEndPixel of 1280 matches this column count.
            this.iSpecRows = 1024;
            this.iSpecCols = 1280;
        }
    }

    //------------------------------------------------------
    //光谱参数结构体
    //-----------------------------------------------------
    public class SpecConfigureHead
    {
        /// <summary>
        /// Fixed 32-character buffer; InitSpecCfgHead zero-fills exactly 32 slots, so the array
        /// length and that loop bound must stay equal.
        /// </summary>
        public char[] wcSpecSN = new char[32];      //SPEC序列号
        public float fExposureTime;                 //曝光时间
        public int iCounterVal = 1;                 //合并次数
        public float fGain;                         //增益
        public int iChannels;                       //通道数
        public int iChannelSize;                    //通道参数结构体偏移字节数
        public int iSenorCfgOffset;                 //系统参数偏移字节数
        public int iParams;                         //保留
        /// <summary>
        /// Two-element range arrays: 0 to 40 for exposure and 0 to 20 for gain, which contain the
        /// defaults 0.5 and 2. These, like iCounterVal, iHTime and iMergeFrame, are set only by
        /// field initializers, never by InitSpecCfgHead.
        /// </summary>
        public float[] fEptRanage = { 0, 40 };      //曝光时间设置范围  
        public float[] fGainRange = { 0, 20 };      //增益设置范围  
        public int iHTime = 3000;                   //外触发等待时间
        public int iMergeFrame = 1;                 //通信帧合并传输
        //------------------------------------
        public SpecConfigureHead()
        {
            InitSpecCfgHead();
        }
        //------------------------------------
        private void InitSpecCfgHead()
        {
            for (int i = 0; i < 32; i++)
            {
                this.wcSpecSN[i] = (char)0;
            }
            this.fExposureTime = (float)0.5;
            this.fGain = 2;
            this.iChannels = 1;
            this.iChannelSize = 12300120;
            this.iSenorCfgOffset = 512;
            this.iParams = 0;
        }
    }

    //------------------------------------------------------
    //通道参数结构体
    //-----------------------------------------------------
    public class ChannelConfigure
    {
        public int iMark;                                       //通道参数标记位
        public int iChannelIdx;                                 //通道序号
        /// <summary>
        /// Both serial buffers are 25 characters long. InitChannelCfg zeroes them and then puts '1'
        /// in the first slot, so the default serial is "1" followed by zero characters.
        /// </summary>
        public char[] AryFiberSN = new char[25];                //光纤序列号
        public char[] AryLensSN = new char[25];                 //镜头序列号
        public int iDarkOffset;                                 //系统暗电平
        public int iStartPixel;                                 //有效起始像素
        public int iEndPixel;                                   //有效结束像素
        public int iRealPixels;                                 //胶波长数
        public int iRowCombine;                                 //分像素线合并
        public int iColCombine;                                 //行像素合并
        public int iItgCount;                                   //累加次数
        public int iAvgCount;                                   //原始数据平均滤波
        public int iRowOffset;                                  //线阵相机偏移位置
        public byte PixelBit;                                   //像素位数           

        public ChannelConfigure()
        {
            InitChannelCfg();
        }
        //------------------------------------
        private void InitChannelCfg()
        {
            this.iMark = 0;
            this.iChannelIdx = 1;
            // The loop bound of 25 must match both array lengths, or the index would run past the
            // end.
            for (int i = 0; i < 25; i++)
            {
                this.AryFiberSN[i] = (char)0;
                this.AryLensSN[i] = (char)0;
            }
            AryFiberSN[0] = '1';
            AryLensSN[0] = '1';
            this.iDarkOffset = 2500;
            this.iStartPixel = 0;
            // The default effective pixel window starts at 0 and ends at 1280.
            this.iEndPixel = 1280;
            this.iRealPixels = 640;
            this.iRowCombine = 16;
            this.iColCombine = 2;
            this.iItgCount = 1;
            this.iAvgCount = 1;
            this.iRowOffset = 0;
            // PixelBit is a byte, so it holds 0 to 255; the default is 8.
            this.PixelBit = 8;
        }
    }

    //------------------------------------------------------
    //光强处理参数结构体
    //-----------------------------------------------------
    public class IntensityProduct
    {
        /// <summary>
        /// Each Gaussian switch pairs with a dimension field. The dimension is kept even when the
        /// switch is off, so the small filter keeps its dimension of 2 while disabled.
        /// </summary>
        public Boolean bBigGaussian;
        public int iBigGausDim;
        public Boolean bSmallGaussian;
        public int iSmallGausDim;
        public Boolean bDarkCorrect;
        public Boolean bECHOCorrect;
        public Boolean bRatioCorrect;

        public IntensityProduct()
        {
            InitIntensityPrd();
        }

        /// <summary>
        /// Sets all seven fields. By default only the big Gaussian, with dimension 10, and dark
        /// correction are on.
        /// </summary>
        public void InitIntensityPrd()
        {
            this.bBigGaussian = true;
            this.iBigGausDim = 10;
            this.bSmallGaussian = false;
            this.iSmallGausDim = 2;
            this.bDarkCorrect = true;
            this.bECHOCorrect = false;
            this.bRatioCorrect = false;
        }
    }

    //------------------------------------------------------
    //结果处理参数结构体
    //------------------------------------------------------
    public class ResultProduct
    {
        /// <summary>
        /// The ranges in the comments, 0 to 7 and 1 to 999, are not checked anywhere in this class;
        /// the defaults are filter 3 and count 100.
        /// </summary>
        public byte ucRstFilter;                              //滤波类型0~7
        public int iRstAvgCount;                              //滤波次数1~999      
        public Boolean bCutLimitVal;
        public float fCutRatio;

        public ResultProduct()
        {
            InitResultPrd();
        }

        /// <summary>
        /// Sets all four fields. Limit cutting is off by default, while its ratio of 10 is kept
        /// ready for when it is switched on.
        /// </summary>
        public void InitResultPrd()
        {
            this.ucRstFilter = 3;
            this.iRstAvgCount = 100;
            this.bCutLimitVal = false;
            this.fCutRatio = 10;
        }
    }

    //------------------------------------------------------
    //谱峰设置参数结构体
    //------------------------------------------------------
    public class CalicPeaksConfigure
    {
        /// <summary>
        /// Here 0 chooses polynomial fitting and 1 chooses the centroid method; fWaveWidth feeds
        /// the centroid recognition range.
        /// </summary>
        public byte findPeakType;                      //谱峰识别方式，0-二次多项式拟合，1-重心性算法
        public int iRfnPnt;                            //识别范围，单位：pnt
        public float fWaveWidth;                       //波段宽度/nm,用于计算重心算法的识别范围
        public int iIntervalPnt;                       //区域间隔，单位：pnt
        public float fRfnAngle;                        //拟合扩展系数，单位：%
        public int iDvtHigh;                           //谱峰顶端偏移量，单位：pnt
        public int iDvtWidth;                          //谱峰判别区域，单位：pnt
        /// <summary>
        /// Sub-pixel refinement is off by default, but the magnification of 90 stays stored for
        /// when it is enabled.
        /// </summary>
        public Boolean bSubPixel;                      //亚像素细分，0-禁止，1-允许
        public float fSubPixelRatio;                   //子像素放大倍数
        public float fHWWidthRatio;                    //谱峰半高比
        /// <summary>
        /// The height, spacing and angle thresholds each have their own enable switch. All three
        /// are on by default, with thresholds of 70, 30 and 30.
        /// </summary>
        public Boolean bHeight;                        //高度阈值启动，0-禁止，1-允许
        public int iHeightThd;                         //高度阈值
        public Boolean bSpace;                         //间距阈值启动，0-禁止，1-允许
        public int iSpaceThd;                          //间距阈值
        public Boolean bAngle;                         //夹角阈值启动，0-禁止，1-允许
        public float fAngleThd;                        //夹角阈值
        public Boolean bSubtract;                      //谱峰相减，0-禁止，1-允许
        public int iPeaks;                             //谱峰数
        public int iCPeakMode;                         //谱峰识别模式
        public int iMaxAngleRef;                       //最大有效角度基准位置,0-左侧，1-右侧
        public int iAngleRefThd;                       //有效峰参考位置像素偏移量
        /// <summary>
        /// These two ratios are percentages, both 50 by default.
        /// </summary>
        public float fValidRaThd1;                     //有效峰区域1占比
        public float fValidRaThd2;                     //有效峰区域2占比
        public int iUniformization;                    //均线分析窗,0-3,single,dual,tri,fifth
        public int iTMShaftRa;                         //拓扑测量亚阈值，0-禁止，1-允许
        public Boolean bTMShaft;                       //拓展测量光轴

        public CalicPeaksConfigure()
        {
            InitCalicPeaksCfg();
        }

        /// <summary>
        /// Sets every one of the 26 fields, so calling it returns an existing object to the
        /// defaults a new instance gets.
        /// </summary>
        public void InitCalicPeaksCfg()
        {
            this.findPeakType = 0;
            this.iRfnPnt = 10;
            this.fWaveWidth = (float)5.0;
            this.iIntervalPnt = 0;
            this.fRfnAngle = 50;
            this.iDvtHigh = 5;
            this.iDvtWidth = 10;
            this.bSubPixel = false;
            this.fSubPixelRatio = (float)90.0;
            this.fHWWidthRatio = (float)50.0;
            this.bHeight = true;
            this.iHeightThd = 70;
            this.bSpace = true;
            this.iSpaceThd = 30;
            this.bAngle = true;
            this.fAngleThd = (float)30.0;
            this.bSubtract = true;
            this.iPeaks = 1;
            this.iCPeakMode = 1;
            this.iMaxAngleRef = 45;
            this.iAngleRefThd = 10;
            this.fValidRaThd1 = (float)50.0;
            this.fValidRaThd2 = (float)50.0;
            this.iUniformization = 9;
            this.iTMShaftRa = 5;
            this.bTMShaft = false;
        }
    }
}

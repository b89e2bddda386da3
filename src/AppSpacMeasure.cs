/*
 * Holds the setup and result of one thickness (SPAC) measurement. The setup is a known reference
 * thickness, the DC window index and peak index to read, and an auto-sample flag with a run
 * counter. The result is the measured thickness. InitParam clears the setup, and
 * CheckParamLegitimate reports whether the measurement is enabled and ready.
 */
namespace VeldeTor
{
    //仪器测量样片厚度相关
    internal class AppSpacMeasure
    {
        public bool mbSpacMeasure;                                      //是否进行SPAC测量   
        public double mRefDistance;                                     //实际厚度
        public double mRealSpac;                                        //仪器测量得到厚度

        /// <summary>
        /// A value of -1 means not yet chosen; CheckParamLegitimate passes only when this index and
        /// mChannelIdx are both 0 or greater.
        /// </summary>
        public int mDCIdx = -1;                                         //DC测量窗口索引
        public int mChannelIdx = -1;                                    //测量峰索引

        public bool mbSample;                                           //自动采样
        public int miSampleIdx;                                         //当前第几次测量

        /// <summary>
        /// Resets the switch, both indices and both distances; mbSample and miSampleIdx keep their
        /// current values.
        /// </summary>
        public void InitParam()
        {
            mbSpacMeasure = false;
            mDCIdx = -1;
            mChannelIdx = -1;
            mRefDistance = 0;
            mRealSpac = 0;
        }

        public bool CheckParamLegitimate()
        {
            if (this.mbSpacMeasure == true && this.mDCIdx > -1 && this.mChannelIdx > -1)
            {
                return true;
            }
            return false;
        }
    }

}

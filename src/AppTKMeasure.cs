/*
 * Holds a two-position TK measurement setup: paired DC window indices, peak indices, reference
 * intervals and height differences, plus the known TK, the measured TK and auto-sample state.
 * InitParam sets both indices of every pair to -1 and the rest to zero. CheckParamLegitimate
 * passes only when TK measurement is on and all four window and peak indices are chosen.
 */
namespace VeldeTor
{
    //仪器测量TK值相关
    internal class AppTKMeasure
    {
        public bool mbTKMeasure;                                         //是否进行TK测量   
        public double mRefTk;                                            //已知TK值
        public double mRealTk;                                           //实际TK值

        /// <summary>
        /// Each two-element array keeps one entry per measurement position, at index 0 and 1; -1 in
        /// the window or peak arrays means that position is not yet selected.
        /// </summary>
        public int[] mDCIdx = new int[2];                                //DC测量窗口索引
        public int[] mChannelIdx = new int[2];                           //测量峰索引
        public double[] mRefDistance = new double[2];                    //已知测量间隔
        public double[] mHigh = new double[2];                           //两峰位置下表皮点高度差

        public bool mbSample;                                            //自动链接
        public int miSampleIdx;                                          //当前第几次测量数据

        /// <summary>
        /// The loop runs for both positions; mbSample and miSampleIdx are left unchanged by this
        /// reset.
        /// </summary>
        public void InitParam()
        {
            for (int i = 0; i < 2; i++)
            {
                mDCIdx[i] = -1;
                mChannelIdx[i] = -1;
                mRefDistance[i] = 0;
                mHigh[0] = 0;
                mHigh[1] = 0;
            }
            mbTKMeasure = false;
            mRefTk = 0;
            mRealTk = 0;
        }

        public bool CheckParamLegitimate()
        {
            // All four index checks must hold together, so one unchosen position fails the whole
            // check even if the other is complete.
            if (this.mbTKMeasure == true &&
                this.mDCIdx[0] > -1 && this.mDCIdx[1] > -1 &&
                this.mChannelIdx[0] > -1 && this.mChannelIdx[1] > -1
                )
            {
                return true;
            }
            return false;
        }
    }
}

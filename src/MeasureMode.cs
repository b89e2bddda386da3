namespace VeldeTor
{
    /// <summary>
    /// 测量模式：0 为表面（位移）模式，1 为薄膜（厚度）模式。
    /// </summary>
    public enum MeasureMode
    {
        MM_DISTANCE = 0,
        MM_THICKNESS = 1
    }
}

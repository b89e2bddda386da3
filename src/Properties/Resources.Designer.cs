namespace VeldeTor.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找本地化的字符串等。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("VeldeTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap LOGO立仪科技网站1
        {
            get
            {
                // A copy, so that the bitmap does not need the stream it was read from.
                byte[] data = (byte[])ResourceManager.GetObject("LOGO立仪科技网站1");
                using (global::System.Drawing.Bitmap image = new global::System.Drawing.Bitmap(new global::System.IO.MemoryStream(data)))
                {
                    return new global::System.Drawing.Bitmap(image);
                }
            }
        }
    }
}

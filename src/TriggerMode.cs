/*
 * Supplies a fixed drop-down list of trigger choices for a string property that uses this
 * converter in a property grid.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace VeldeTor
{
    public class TriggerMode : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new string[] { "连续模式", "外部触发" });
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true rejects typed text, so only the two listed strings are accepted.
            return true;
        }
    }

}

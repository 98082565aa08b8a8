using System.Drawing;

namespace SDKLibrary
{
    /// <summary>
    /// Area helpers; holds the colour conversion that the items use.
    /// </summary>
    public class HdArea
    {
        // Red, green and blue as "#RRGGBB" in upper-case hex; alpha is not written.
        public static string ToHdColor(Color color)
        {
            return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }
}

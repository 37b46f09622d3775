using System.Drawing;

namespace Velbelix.UI
{
    /// <summary>
    /// Colours shared by the lists and the message box.
    /// </summary>
    public class UIColorSet
    {
        // Background of the lists and of the message box in its normal mode.
        public Color list_back_color_ = SystemColors.Window;

        // Background of the message box in reply mode.
        public Color wassr_res_color_ = Color.MistyRose;
    }
}

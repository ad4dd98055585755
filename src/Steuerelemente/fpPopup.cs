using System.Windows.Controls.Primitives;

namespace Steuerelemente
{
    /// <summary>
    /// Popup used for the hover tooltips of the fp controls. With mitMaus it opens at the mouse
    /// pointer and does not take the focus or the mouse; otherwise it opens below its target.
    /// </summary>
    public sealed class fpPopup : Popup
    {
        public fpPopup(bool mitMaus)
        {
            AllowsTransparency = true;
            Focusable = false;
            if (mitMaus)
            {
                Placement = PlacementMode.MousePoint;
                HorizontalOffset = 12;
                VerticalOffset = 12;
                IsHitTestVisible = false;
                StaysOpen = true;
            }
            else
            {
                Placement = PlacementMode.Bottom;
                StaysOpen = false;
            }
        }
    }
}

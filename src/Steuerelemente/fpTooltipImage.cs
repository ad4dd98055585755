using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Small hint icon that shows ToolTipText when hovered. It shows ImageSource when one is set,
    /// otherwise a round "i" sign.
    /// </summary>
    public sealed class fpTooltipImage : Border
    {
        private readonly Image bild = new Image { Stretch = Stretch.Uniform };

        private readonly TextBlock infoZeichen = new TextBlock
        {
            Text = "i",
            FontWeight = FontWeights.Bold,
            Foreground = Brushes.White,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        public fpTooltipImage()
        {
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
            ZeigeInfoZeichen();
        }

        public ImageSource ImageSource
        {
            get { return bild.Source; }
            set
            {
                bild.Source = value;
                if (value == null)
                {
                    ZeigeInfoZeichen();
                }
                else
                {
                    Background = Brushes.Transparent;
                    CornerRadius = new CornerRadius(0);
                    Child = bild;
                }
            }
        }

        public string ToolTipText
        {
            get { return ToolTip as string; }
            set { ToolTip = string.IsNullOrEmpty(value) ? null : value; }
        }

        private void ZeigeInfoZeichen()
        {
            Background = new SolidColorBrush(Color.FromRgb(0x2a, 0x6e, 0xbb));
            CornerRadius = new CornerRadius(8);
            Child = infoZeichen;
        }
    }
}

/*
 * A colour picker that lets the user choose a colour by dragging on a vertical hue bar and on a
 * saturation/value square, or by moving three RGB sliders. The bar and square handlers store a hue
 * in degrees and a sample position in pixels, and UpdateSample turns them into the SelectedColor.
 * SetupColor goes the other way: it splits an RGB colour into HSV and moves both selectors to
 * match. The SelectedColor setter raises ColorSelected and writes the R, G and B values into the
 * sliders. While it does so, the test flag is off, so the slider handlers do not call SetupColor
 * again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Steuerelemente
{
    internal sealed partial class fpColorPicker : UserControl
    {
        #region Eigene Delegate
        /// <summary>
        /// Callback signature for ColorSelected; it receives the colour that has just been assigned
        /// to SelectedColor.
        /// </summary>
        public delegate void ColorSelectedHandler(Color c);
        /// <summary>
        /// Case: Triggering the ColorChanged event.
        /// Event args that reaturn the selected color to the ColorPicker
        /// </summary>
        public sealed class ColorChangedEventArgs : RoutedEventArgs
        {
            /// <summary>
            /// Only code in this assembly can create these args; the colour is fixed at
            /// construction because the setter is private.
            /// </summary>
            internal ColorChangedEventArgs(Color selectedColor)
            {
                this.SelectedColor = selectedColor;
            }

            public Color SelectedColor { get; private set; }
        }
        #endregion
        #region Eigene Attribute

        #region Private Felder
        #region Felder - Keine weiteren Zuweisungen
        /// <summary>
        /// Guard flag for the slider handlers, which only call SetupColor while it is true. It
        /// starts false, so slider changes are ignored until SelectedColor has been set once.
        /// </summary>
        bool test = false;
        /// <summary>
        /// True while the left button is held on the hue bar; only then do mouse moves change the
        /// hue.
        /// </summary>
        bool m_sliderMouseDown;
        bool m_sampleMouseDown;
        /// <summary>
        /// Hue in degrees (0 to 360) between updates; SetupColor briefly holds a pixel offset here
        /// before converting it back.
        /// </summary>
        float m_selectedHue;
        /// <summary>
        /// Last sample position in pixels, measured from the top-left of the sample area; x gives
        /// saturation and y gives value.
        /// </summary>
        int m_sampleX;
        int m_sampleY;
        Color m_selectedColor;


        #endregion
        #endregion
        #endregion
        #region Eigene Properties
        /// <summary>
        /// Case02
        /// Selected color of the ColorPicker.
        /// </summary>
        public Color SelectedColor
        {
            get { return m_selectedColor; }
            set
            {
                // Turning the guard off makes the slider writes below skip SetupColor, so setting
                // the colour does not loop back into this setter.
                test = false;
                m_selectedColor = value;
                // Subscribers are told first, and the sliders are updated after them.
                if (ColorSelected != null)
                {
                    ColorSelected(value);
                }
                this.sliderR.Value = value.R;
                this.sliderG.Value = value.G;
                this.sliderB.Value = value.B;
                test = true;

            }
        }
        #endregion

        #region Case From Setcolor Project Caller 
        /// <summary>
        /// Event that is triggered when the selected color changes.
        /// </summary>
        public event ColorSelectedHandler ColorSelected;

        #endregion

        #region Constructor
        public fpColorPicker()
        {
            InitializeComponent();

            // event handlers
            rectHueMonitor.MouseLeftButtonDown += new MouseButtonEventHandler(rectHueMonitor_MouseLeftButtonDown);
            rectHueMonitor.MouseLeftButtonUp += new MouseButtonEventHandler(rectHueMonitor_MouseLeftButtonUp);
            rectHueMonitor.MouseLeave += new MouseEventHandler(rectHueMonitor_MouseLeave);
            rectHueMonitor.MouseMove += new MouseEventHandler(rectHueMonitor_MouseMove);

            rectSampleMonitor.MouseLeftButtonDown += new MouseButtonEventHandler(rectSampleMonitor_MouseLeftButtonDown);
            rectSampleMonitor.MouseLeftButtonUp += new MouseButtonEventHandler(rectSampleMonitor_MouseLeftButtonUp);
            rectSampleMonitor.MouseLeave += new MouseEventHandler(rectSampleMonitor_MouseLeave);
            rectSampleMonitor.MouseMove += new MouseEventHandler(rectSampleMonitor_MouseMove);

            // The starting position is the top-right corner, where UpdateSample gives full
            // saturation and full value.
            m_sampleX = System.Convert.ToInt32(this.rectSampleMonitor.Width);
            m_sampleY = 0;
            // Each slider change rebuilds the colour from all three slider values, so moving one
            // slider keeps the other two channels.
            this.sliderR.ValueChanged += delegate (double e)
            {
                if (this.test == true)
                    this.SetupColor(ColorHelp.FromRgb((byte)this.sliderR.Value, (byte)this.sliderG.Value, (byte)this.sliderB.Value));
            };
            this.sliderG.ValueChanged += delegate (double e)
            {
                if (this.test == true)
                    this.SetupColor(ColorHelp.FromRgb((byte)this.sliderR.Value, (byte)this.sliderG.Value, (byte)this.sliderB.Value));
            };
            this.sliderB.ValueChanged += delegate (double e)
            {
                if (this.test == true)
                    this.SetupColor(ColorHelp.FromRgb((byte)this.sliderR.Value, (byte)this.sliderG.Value, (byte)this.sliderB.Value));
            };
        }


        #endregion

        #region Eigene Methoden
        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {

        }


        #region MouseActions
        /// <summary>
        /// Pressing on the hue bar starts a drag and applies the hue at the pressed height right
        /// away.
        /// </summary>
        void rectHueMonitor_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            m_sliderMouseDown = true;
            int yPos = (int)e.GetPosition(sender as IInputElement).Y;
            UpdateSelection(yPos);
        }
        void rectHueMonitor_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            m_sliderMouseDown = false;
        }
        void rectHueMonitor_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_sliderMouseDown)
            {
                int yPos = (int)e.GetPosition(sender as IInputElement).Y;
                UpdateSelection(yPos);
            }
        }
        /// <summary>
        /// Leaving the bar ends the drag as well, so a button released outside it does not leave
        /// dragging switched on.
        /// </summary>
        void rectHueMonitor_MouseLeave(object sender, System.EventArgs e)
        {
            m_sliderMouseDown = false;
        }

        /// <summary>
        /// The pressed point is stored before the update, so a later hue change reuses this
        /// saturation and value.
        /// </summary>
        void rectSampleMonitor_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            m_sampleMouseDown = true;
            Point xy = e.GetPosition(sender as IInputElement);
            m_sampleX = (int)xy.X;
            m_sampleY = (int)xy.Y;
            UpdateSample(m_sampleX, m_sampleY);
        }
        void rectSampleMonitor_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            m_sampleMouseDown = false;
        }
        void rectSampleMonitor_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_sampleMouseDown)
            {
                Point xy = e.GetPosition(sender as IInputElement);
                m_sampleX = (int)xy.X;
                m_sampleY = (int)xy.Y;
                UpdateSample(m_sampleX, m_sampleY);
            }
        }
        void rectSampleMonitor_MouseLeave(object sender, System.EventArgs e)
        {
            m_sampleMouseDown = false;
        }
        #endregion

        #region Eigene Methoden
        /// <summary>
        /// Festsetzen der ausgewählten Farbe gegenüber Update colorsampler.
        /// </summary>
        /// <param name="c"></param>
        public void SetupColor(Color c)
        {
            HSV hsv = ColorHelp.ConvertRgbToHsv(c);

            // S and V are divided by 100 here, so they are treated as percentages. Example: S = 50
            // on a 200-pixel-wide area gives x = 100.
            this.m_sampleX = (int)(this.rectSample.Width * (hsv.S / 100));
            this.m_sampleY = (int)(this.rectSample.Height * (hsv.V / 100));
            // The y axis is flipped so that full value sits at the top: V = 25 on a 200-pixel area
            // gives 50, then 200 - 50 = 150.
            this.m_sampleY = (int)this.rectSample.Height - this.m_sampleY;
            // The selector is centred on the point by subtracting half its Height on both axes.
            this.SampleSelector.SetValue(Canvas.LeftProperty, this.m_sampleX - (this.SampleSelector.Height / 2));
            this.SampleSelector.SetValue(Canvas.TopProperty, this.m_sampleY - (this.SampleSelector.Height / 2));

            // For now the hue is stored as a pixel offset on the bar and cut to a whole number.
            // Example: a 360-pixel bar and H = 120 give 120.
            m_selectedHue = (int)(this.rectHueMonitor.Height / 360 * hsv.H);
            // This raises ColorSelected and syncs the sliders. The hue is still a pixel value at
            // this point, which the lines below rely on.
            this.SelectedColor = c;
            // The pixel hue is scaled to 0 to 255, then multiplied by six colour sections.
            // Example: 120/360*255 = 85, and 85*6 = 510.
            int rgb = (int)((m_selectedHue / this.rectHueMonitor.Height) * 255);
            int farbabschnitte = 6;
            Color colour = ColorHelp.GetColorFromPosition(rgb * farbabschnitte);
            this.rectSample.Fill = new SolidColorBrush(colour);
            this.HueSelector.SetValue(Canvas.TopProperty, m_selectedHue - (this.HueSelector.Height / 2));
            // The pixel offset is turned back into degrees (120/360*360 = 120) so that
            // UpdateSample gets a hue in degrees.
            m_selectedHue = (float)(m_selectedHue / rectHueMonitor.Height) * 360;
        }
        // Update the colour of the sample area.
        private void UpdateSample(double xPos, double yPos)
        {
            this.SampleSelector.SetValue(Canvas.LeftProperty, xPos - (this.SampleSelector.Height / 2));
            this.SampleSelector.SetValue(Canvas.TopProperty, yPos - (this.SampleSelector.Height / 2));
            // Value and saturation are fractions from 0 to 1, and value counts up from the bottom.
            // Example: x = 50, y = 50 on a 200×200 area gives saturation 0.25 and value 0.75.
            float value = (1F - (float)(yPos / this.rectSample.Height));
            float saturation = (float)(xPos / this.rectSample.Width);
            // This uses the hue stored by the last bar or SetupColor update, and it raises
            // ColorSelected through the setter.
            SelectedColor = ColorHelp.ConvertHsvToRgb(m_selectedHue, saturation, value);
        }
        // Update the selection box on the colourbar
        private void UpdateSelection(int yPos)
        {
            // yPos is divided by a double, so the division keeps fractions. Example: y = 150 on a
            // 300-pixel bar gives 127, which times 6 is 762.
            int rgb = (int)(yPos / rectHueMonitor.Height * 255);
            int farbabschnitte = 6;
            Color colour = ColorHelp.GetColorFromPosition(rgb * farbabschnitte);
            rectSample.Fill = new SolidColorBrush(colour);

            this.HueSelector.SetValue(Canvas.TopProperty, yPos - (this.HueSelector.Height / 2));
            // On the same bar, y = 150 gives a hue of 180 degrees. The sample is then recoloured
            // with the stored saturation and value.
            m_selectedHue = (float)(yPos / this.rectHueMonitor.Height) * 360;
            UpdateSample(m_sampleX, m_sampleY);
        }
        #endregion
        #endregion
    }
}

using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert SequenceBase um eine Text-ValueListe.
    /// Es muss gewährleistet sein, das bei Einbindung als Sequence in einem PieSeries Type auch bereits die Values mit eingegeben werden.
    /// Der Index für Sequence und SequenceEntry sind immer gleich.
    /// Darf nur für PolarBar, Bar, SkewedBar, Line und PolarLine verwendet werden.
    /// </summary>
    public class UpperBarsTextSequence : SequenceBase<UpperBarsTextEntry>
    {
        /// <summary>
        /// Konstruktor für eine TextSequence.
        /// </summary>
        public UpperBarsTextSequence() : base(eSequenceType.UpperBarsText, true, eValueType.TextValue) { }

        /// <summary>
        /// Konstruktor für eine TextSequence mit Farben.
        /// ForegroundColor ist fuer XAxisText.
        /// </summary>
        public UpperBarsTextSequence(fpColor backgroundColor, fpColor backGroundColorVerlauf, fpColor foregroundColor, string beschriftungLegende)
            : base(eSequenceType.UpperBarsText, true, eValueType.TextValue)
        {
            // The gradient color is stored next to the plain background color, so both must be
            // given for a bar fill.
            this.DefaultBackgroundColor = backgroundColor;
            this.DefaultBackgroundColorVerlauf = backGroundColorVerlauf;
            this.DefaultForegroundColor = foregroundColor;
            this.BeschriftungLegende = beschriftungLegende;
        }

        /// <summary>
        /// Fügt einen Text zur Entryliste hinzu.
        /// </summary>
        public void Add(string value)
        {
            // Wraps the text in an UpperBarsTextEntry, so the text's index matches the bar at the
            // same position.
            Add(new UpperBarsTextEntry(value));
        }

        /// <summary>
        /// Fügt einen Text zur Entryliste hinzu.
        /// </summary>
        public void Add(string value, fpColor backgroundColor)
        {
            Add(new UpperBarsTextEntry(value));
        }
    }

}

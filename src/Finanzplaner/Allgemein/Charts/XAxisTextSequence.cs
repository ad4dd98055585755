using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert SequenceBase um eine Text-ValueListe.
    /// Es muss gewährleistet sein, das bei Einbindung als Sequence in einem PieSeries Type auch bereits die Values mit eingegeben werden.
    /// Der Index für Sequence und SequenceEntry sind immer gleich.
    /// Darf nur für PolarBar, Bar, SkewedBar, Line und PolarLine verwendet werden.
    /// </summary>
    public class XAxisTextSequence : SequenceBase<XAxisTextEntry>
    {
        /// <summary>
        /// Konstruktor für eine TextSequence.
        /// </summary>
        public XAxisTextSequence() : base(eSequenceType.XAxisText, false, eValueType.TextValue) { }

        /// <summary>
        /// Konstruktor für eine TextSequence mit Farben.
        /// ForegroundColor ist fuer XAxisText.
        /// </summary>
        public XAxisTextSequence(fpColor foregroundColor) : base(eSequenceType.XAxisText, false, eValueType.TextValue)
        {
            // Only the foreground color is set. It colors the axis labels.
            this.DefaultForegroundColor = foregroundColor;
        }

        /// <summary>
        /// Fügt einen Text zur Entryliste hinzu.
        /// </summary>
        public void Add(string value)
        {
            // One label per entry. The label's position must line up with the data index of the
            // value sequences it describes.
            this.Add(new XAxisTextEntry(value));
        }
    }

}

using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert SequenceBase um eine Double-ValueListe.
    /// Es muss gewährleistet sein, das bei Einbindung als Sequence in einem PieSeries Type auch bereits die Values mit eingegeben werden.
    /// Der Index für Sequence und SequenceEntry sind immer gleich.
    /// Darf nur für PolarBar, Bar, SkewedBar, Line und PolarLine verwendet werden.
    /// </summary>
    public class LineSequence : SequenceBase<LineEntry>
    {
        /// <summary>
        /// Konstruktor für eine ValueSequence mit Double-ValueListe.
        /// </summary>
        public LineSequence()
            : base(eSequenceType.Line, true, eValueType.DoubleValue) { }

        /// <summary>
        /// Konstruktor für eine ValueSequence mit Double-ValueListe, mit Farben.
        /// </summary>
        public LineSequence(fpColor foregroundColor, string beschriftungLegende)
            : base(eSequenceType.Line, true, eValueType.DoubleValue)
        {
            // Only the foreground color and legend text are set. The background colors keep
            // whatever the base class gives them.
            this.DefaultForegroundColor = foregroundColor;
            this.BeschriftungLegende = beschriftungLegende;
        }

        /// <summary>
        /// This does the same as the constructor above, with the two arguments in reverse order, so
        /// callers may pass legend and color either way round.
        /// </summary>
        public LineSequence(string beschriftungLegende, fpColor foregroundColor)
      : base(eSequenceType.Line, true, eValueType.DoubleValue)
        {
            this.DefaultForegroundColor = foregroundColor;
            this.BeschriftungLegende = beschriftungLegende;
        }

        /// <summary>
        /// Fügt einen Double-Wert zur ValueListe hinzu.
        /// </summary>
        public void Add(double value)
        {
            // Each number becomes its own LineEntry, so an entry's position in this sequence is
            // its data index.
            this.Add(new LineEntry(value));
        }


    }
}

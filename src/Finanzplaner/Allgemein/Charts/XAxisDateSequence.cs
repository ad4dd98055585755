using FinanzplanerWPF.Common.Hilfsklassen;
using System;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert SequenceBase um eine Datums-ValueListe.
    /// Es muss gewährleistet sein, das bei Einbindung als Sequence in einem PieSeries Type auch bereits die Values mit eingegeben werden.
    /// Der Index für Sequence und SequenceEntry sind immer gleich.
    /// Darf nur für PolarBar, Bar, SkewedBar, Line und PolarLine verwendet werden.
    /// </summary>
    public class XAxisDateSequence : SequenceBase<XAxisDateEntry>
    {
        /// <summary>
        /// Konstruktor für eine DateSequence.
        /// </summary>
        public XAxisDateSequence() : base(eSequenceType.XAxisText, false, eValueType.DateValue) { }

        /// <summary>
        /// Konstruktor für eine DateSequence mit Farben.
        /// ForegroundColor ist fuer XAxisText.
        /// </summary>
        public XAxisDateSequence(fpColor foregroundColor) : base(eSequenceType.XAxisText, false, eValueType.DateValue)
        {
            // Like the text axis sequence, this uses the XAxisText sequence type. Only the
            // DateValue value type tells it apart.
            this.DefaultForegroundColor = foregroundColor;
        }

        /// <summary>
        /// Fügt ein Datum zur Entryliste hinzu.
        /// </summary>
        public void Add(DateTime value)
        {
            // One date per entry. The entry's position must line up with the data index of the
            // value sequences it labels.
            this.Add(new XAxisDateEntry(value));
        }
    }

}

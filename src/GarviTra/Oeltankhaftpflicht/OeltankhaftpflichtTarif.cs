/*
 * Describes one oil tank liability tariff as display rows, using the same layout as the house
 * tariff but with only the sums-insured group. Each of the four rows stores display text, an
 * optional number and a yes/no/partial rating. A read-only Zeile tuple joins these with a fixed
 * German label. Ueberschrift1Zeile is the group header.
 */
using Finanzplaner.Allgemein;

namespace GarviTra.Oeltankhaftpflicht
{
    public class OeltankhaftpflichtTarif : TarifBase
    {
        public string PersonenUndSachschaedenString { get; set; }
        public double? PersonenUndSachschaedenDouble { get; set; }
        public eJaNeinTeilweise PersonenUndSachschaedenJNT { get; set; }
        /// <summary>
        /// Positional tuple of label, text, number and rating. It is rebuilt on each read, so it
        /// always shows the current setter values, and a null number passes through as null.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) PersonenUndSachschaedenZeile { get { return (PersonenUndSachschaedenBeschreibung, PersonenUndSachschaedenString, PersonenUndSachschaedenDouble, PersonenUndSachschaedenJNT); } }
        public string VermoegensschaedenString { get; set; }
        public double? VermoegensschaedenDouble { get; set; }
        public eJaNeinTeilweise VermoegensschaedenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VermoegensschaedenZeile { get { return (VermoegensschaedenBeschreibung, VermoegensschaedenString, VermoegensschaedenDouble, VermoegensschaedenJNT); } }
        public string MietsachschaedenString { get; set; }
        public double? MietsachschaedenDouble { get; set; }
        public eJaNeinTeilweise MietsachschaedenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenZeile { get { return (MietsachschaedenBeschreibung, MietsachschaedenString, MietsachschaedenDouble, MietsachschaedenJNT); } }
        public string SelbstbeteiligungImSchadenfallString { get; set; }
        public double? SelbstbeteiligungImSchadenfallDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallZeile { get { return (SelbstbeteiligungImSchadenfallBeschreibung, SelbstbeteiligungImSchadenfallString, SelbstbeteiligungImSchadenfallDouble, SelbstbeteiligungImSchadenfallJNT); } }
        /// <summary>
        /// Getter-only labels are fixed for each instance, and each one is read by its matching
        /// Zeile property.
        /// </summary>
        public string Ueberschrift1Zeile { get; } = "Versicherungssummen";
        public string PersonenUndSachschaedenBeschreibung { get; } = "Personen- und Sachschäden";
        public string VermoegensschaedenBeschreibung { get; } = "Vermögensschäden";
        public string MietsachschaedenBeschreibung { get; } = "Mietsachschäden";
        public string SelbstbeteiligungImSchadenfallBeschreibung { get; } = "Selbstbeteiligung im Schadenfall";
    }
}

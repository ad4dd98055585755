/*
 * Describes one house and landowner liability tariff as table rows for display. Each coverage item
 * is stored as three settable values: display text, an optional number and a yes/no/partial
 * rating. A read-only Zeile tuple joins these with a fixed German label. Rows fall into two
 * groups, headed by Ueberschrift1Zeile (sums insured) and Ueberschrift2Zeile (tariff details).
 * Adding a row means adding String, Double, JNT, Beschreibung and a Zeile that puts them together
 * in the same order.
 */
using Finanzplaner.Allgemein;

namespace GarviTra.HausUndGrundbesitzerhaftpflicht
{
    public class HausUndGrundbesitzerhaftpflichtTarif : TarifBase
    {
        // 0 - Versicherungssummen
        public string PersonenUndSachschaedenString { get; set; }
        /// <summary>
        /// Nullable, so a row can carry only text and no number; the Zeile tuple passes a null
        /// through unchanged.
        /// </summary>
        public double? PersonenUndSachschaedenDouble { get; set; }
        public eJaNeinTeilweise PersonenUndSachschaedenJNT { get; set; }
        /// <summary>
        /// The tuple elements have no names, so consumers read them by position: label, text,
        /// number, rating. Reordering them silently swaps what each row shows. The tuple is built
        /// fresh on each read, so it reflects later setter changes.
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

        /// <summary>
        /// The deductible counts as the fourth row of the sums-insured group, even though it is a
        /// deductible rather than a limit.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallString { get; set; }
        public double? SelbstbeteiligungImSchadenfallDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallZeile { get { return (SelbstbeteiligungImSchadenfallBeschreibung, SelbstbeteiligungImSchadenfallString, SelbstbeteiligungImSchadenfallDouble, SelbstbeteiligungImSchadenfallJNT); } }


        // 1 - Tarifdetails
        public string GemeinschaftenVonWohnungseigentuemerString { get; set; }
        /// <summary>
        /// First row of the tariff-details group. Like every row, it has a nullable number and an
        /// enum rating that defaults to that enum's zero value until set.
        /// </summary>
        public double? GemeinschaftenVonWohnungseigentuemerDouble { get; set; }
        public eJaNeinTeilweise GemeinschaftenVonWohnungseigentuemerJNT { get; set; }
        /// <summary>
        /// Mixes the instance's fixed label with the three per-tariff values. Only the last three
        /// differ between tariffs; the label is the same for every instance.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) GemeinschaftenVonWohnungseigentuemerZeile { get { return (GemeinschaftenVonWohnungseigentuemerBeschreibung, GemeinschaftenVonWohnungseigentuemerString, GemeinschaftenVonWohnungseigentuemerDouble, GemeinschaftenVonWohnungseigentuemerJNT); } }

        public string SachschaedenDurchHaeuslicheAbwaesserString { get; set; }
        public double? SachschaedenDurchHaeuslicheAbwaesserDouble { get; set; }
        public eJaNeinTeilweise SachschaedenDurchHaeuslicheAbwaesserJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SachschaedenDurchHaeuslicheAbwaesserZeile { get { return (SachschaedenDurchHaeuslicheAbwaesserBeschreibung, SachschaedenDurchHaeuslicheAbwaesserString, SachschaedenDurchHaeuslicheAbwaesserDouble, SachschaedenDurchHaeuslicheAbwaesserJNT); } }

        public string SachschaedenDurchGewerblicheAbwaesserString { get; set; }
        public double? SachschaedenDurchGewerblicheAbwaesserDouble { get; set; }
        public eJaNeinTeilweise SachschaedenDurchGewerblicheAbwaesserJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SachschaedenDurchGewerblicheAbwaesserZeile { get { return (SachschaedenDurchGewerblicheAbwaesserBeschreibung, SachschaedenDurchGewerblicheAbwaesserString, SachschaedenDurchGewerblicheAbwaesserDouble, SachschaedenDurchGewerblicheAbwaesserJNT); } }

        public string SachschaedenDurchAllmaehlicheEinwirkungString { get; set; }
        public double? SachschaedenDurchAllmaehlicheEinwirkungDouble { get; set; }
        public eJaNeinTeilweise SachschaedenDurchAllmaehlicheEinwirkungJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SachschaedenDurchAllmaehlicheEinwirkungZeile { get { return (SachschaedenDurchAllmaehlicheEinwirkungBeschreibung, SachschaedenDurchAllmaehlicheEinwirkungString, SachschaedenDurchAllmaehlicheEinwirkungDouble, SachschaedenDurchAllmaehlicheEinwirkungJNT); } }

        public string GewaesserschaedenAusserAnlagenrisikoString { get; set; }
        public double? GewaesserschaedenAusserAnlagenrisikoDouble { get; set; }
        public eJaNeinTeilweise GewaesserschaedenAusserAnlagenrisikoJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) GewaesserschaedenAusserAnlagenrisikoZeile { get { return (GewaesserschaedenAusserAnlagenrisikoBeschreibung, GewaesserschaedenAusserAnlagenrisikoString, GewaesserschaedenAusserAnlagenrisikoDouble, GewaesserschaedenAusserAnlagenrisikoJNT); } }

        public string BauarbeitenJeBauvorhabenString { get; set; }
        public double? BauarbeitenJeBauvorhabenDouble { get; set; }
        public eJaNeinTeilweise BauarbeitenJeBauvorhabenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) BauarbeitenJeBauvorhabenZeile { get { return (BauarbeitenJeBauvorhabenBeschreibung, BauarbeitenJeBauvorhabenString, BauarbeitenJeBauvorhabenDouble, BauarbeitenJeBauvorhabenJNT); } }


        //0
        public string Ueberschrift1Zeile { get; } = "Versicherungssummen";
        /// <summary>
        /// Getter-only labels are set once per instance and cannot be changed later. Each Zeile
        /// property reads its matching label, so renaming one here changes the row text everywhere.
        /// </summary>
        public string PersonenUndSachschaedenBeschreibung { get; } = "Personen- und Sachschäden";
        public string VermoegensschaedenBeschreibung { get; } = "Vermögensschäden";
        public string MietsachschaedenBeschreibung { get; } = "Mietsachschäden";
        public string SelbstbeteiligungImSchadenfallBeschreibung { get; } = "Selbstbeteiligung im Schadenfall";


        //1
        public string Ueberschrift2Zeile { get; } = "Tarifdetails";
        /// <summary>
        /// Labels of the tariff-details group, shown under Ueberschrift2Zeile in the same order as
        /// their Zeile properties above.
        /// </summary>
        public string GemeinschaftenVonWohnungseigentuemerBeschreibung { get; } = "Gemeinschaften von Wohnungseigentümer";
        public string SachschaedenDurchHaeuslicheAbwaesserBeschreibung { get; } = "Sachschäden durch häusliche Abwässer";
        public string SachschaedenDurchGewerblicheAbwaesserBeschreibung { get; } = "Sachschäden durch gewerbliche Abwässer";
        public string SachschaedenDurchAllmaehlicheEinwirkungBeschreibung { get; } = "Sachschäden durch allmähliche Einwirkung";
        public string GewaesserschaedenAusserAnlagenrisikoBeschreibung { get; } = "Gewässerschäden außer Anlagenrisiko";
        public string BauarbeitenJeBauvorhabenBeschreibung { get; } = "Bauarbeiten je Bauvorhaben";
    }
}

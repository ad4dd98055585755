/*
 * Holds one year's result of a survivor's pension calculation as a view model: dates and counters,
 * the inputs of the income offset, the amounts before and after the reduction, and a list of
 * offset entries. The class computes none of these amounts. Callers set them, and the class only
 * turns them into German explanatory text and an HTML table, resets them or sums them.
 * AnrechnungsgrenzeTTT and UpdateAnrechnungseintraegeTTT read the stored Anrechnungsgrenze,
 * AnrechenbaresEinkommen and DiffAnrechnenbaresEinkommen, so those must be filled before either
 * text is built. Clear lets one instance be reused between runs, and Add lets an instance act as a
 * running total over several years.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{

    /// <summary>
    /// Ein Jahresergebnis der Hinterbliebenenrente kann Anrechnungeneinträge enthalten.
    /// Ein Eintrag besteht aus
    /// einer Beschreibung, in Prozent der Kürzung,
    /// dem Betrag und  dem Netto-Betrag nach der Kürzung.
    /// </summary>

    public sealed class HinterbliebenenRenteErgebnisJahr : Finanzplaner.ViewModel.ViewModelBase
    {

        /// <summary>
        /// Datum, Alter and the entry list are created here so a new instance can be cleared,
        /// summed into and formatted at once; Clear calls Anrechnungseintraege.Clear() without a
        /// null check.
        /// </summary>
        public HinterbliebenenRenteErgebnisJahr()
        {
            Datum = new Finanzplaner.Allgemein.Date();
            Alter = new AlterErgebnis();
            Anrechnungseintraege = new List<HinterbliebenenRenteAnrechnung>();
        }
        
        private int _Nummer;
        /// <summary>
        /// Die laufende Nummer des Ergebnisses
        /// </summary>
        public int Nummer { get => _Nummer; set => _Nummer = value; }


        private Finanzplaner.Allgemein.Date _Datum;
        /// <summary>
        /// Datum des Ergebnisses
        /// </summary>
        public Finanzplaner.Allgemein.Date Datum { get => _Datum; set => _Datum = value; }


        /// <summary>
        /// Jahr is shown in AnrechnungsgrenzeTTT only when Datum is null; otherwise the year comes
        /// from Datum.
        /// </summary>
        private int _Jahr;
        /// <summary>
        /// Das Jahr des Ergebnisses
        /// </summary>
        public int Jahr { get => _Jahr; set => _Jahr = value; }

        /// <summary>
        /// Alter and the other members marked JsonIgnore are left out when Newtonsoft.Json
        /// serializes this object, so after deserialization they hold only what the constructor or
        /// a caller gives them.
        /// </summary>
        private AlterErgebnis _Alter;

        /// <summary>
        /// Alter
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public AlterErgebnis Alter { get => _Alter; set => _Alter = value; }

        /// <summary>
        /// Only a count above zero adds the children term to the Anrechnungsgrenze text; the count
        /// changes no stored amount.
        /// </summary>
        private int _AnzahlKinderU18;
        /// <summary>
        /// Anzahl der Kinder unter 18 Jahre
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public int AnzahlKinderU18 { get => _AnzahlKinderU18; set => _AnzahlKinderU18 = value; }

        private double _RentenAnteil;
        /// <summary>
        /// Rentenanteil
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public double RentenAnteil { get => _RentenAnteil; set => _RentenAnteil = value; }

        private string _Beschreibung;
        /// <summary>
        /// Textausgabe
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string Beschreibung { get => _Beschreibung; set => _Beschreibung = value; }

        private double _Einzahlung;
        /// <summary>
        /// Einzahlung
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public double Einzahlung { get => _Einzahlung; set => _Einzahlung = value; }

        private double _RentenWert;
        /// <summary>
        /// Rentenwert des Jahres
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public double RentenWert { get => _RentenWert; set => _RentenWert = value; }

        private double _AnzahlAktiveKinder;
        /// <summary>
        /// Anzahl der aktiven Kinder
        /// </summary>
        public double AnzahlAktiveKinder { get => _AnzahlAktiveKinder; set => _AnzahlAktiveKinder = value; }

        /// <summary>
        /// Textausgabe zur Anrechnungsgrenze
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        public string AnrechnungsgrenzeTTT
        {
            get
            {
                // The text only describes the formula. The amount at the end is the stored
                // Anrechnungsgrenze and is not recomputed here, so RentenWert, AnzahlKinderU18 and
                // Anrechnungsgrenze must be set together. Example: a Rentenwert of 30 € with two
                // children gives 26,4 × 30 + 2 × 5,6 × 30 = 792 + 336 = 1.128 €.
                String ttt = "Die Grenze für die Anrechnung beträgt 26,4 x aktueller Rentenwert";
                // Zero or a negative count leaves out the children term, so the text then names
                // the 26,4 factor alone.
                if (AnzahlKinderU18 > 0)
                {
                    ttt += " + " + AnzahlKinderU18.ToString() + " x 5,6 x aktueller Rentenwert";
                }

                ttt += ". Bei einem Rentenwert von " + RentenWert.toEuroString() + " in ";

                // The constructor sets Datum, so the Jahr fallback is reached only when a caller
                // has assigned null.
                if (Datum == null)
                {
                    ttt += Jahr.ToString();
                }
                else
                {
                    ttt += Datum.Year.ToString();
                }
                ttt += " sind dies " + Anrechnungsgrenze.toEuroString() + ".";
                return ttt;
            }
        }



        /// <summary>
        /// Builds an HTML table with one row per offset entry, then an explanation of the reduction
        /// and a note on which law applied. Null or an empty list returns an empty string, without
        /// the note on old or new law. The text is only returned; AnrechnungseintraegeTTT is not
        /// set here.
        /// </summary>
        public String UpdateAnrechnungseintraegeTTT(bool altesRecht)
        {
            if (Anrechnungseintraege == null || Anrechnungseintraege.Count == 0)
            {
                return "";
            }
            String ttt = "<table class=\"table\">";
            ttt += "<thead><tr><td>Art des monatlichen Einkommens</td><td>monatlichen Einkommen in Euro</td><td>Anteil pauschale Kürzung</td><td>Verbleibender Anteil in Euro</td></tr></thead>";
            ttt += "<tbody>";
            foreach (HinterbliebenenRenteAnrechnung eintrag in Anrechnungseintraege)
            {
                // Each row shows the entry's description, its amount, the reduction share as a
                // percentage and the amount left after that share.
                ttt += "<tr><td>"+ eintrag.Beschreibung+ "</td><td style=\"text-align:right\">"+eintrag.Betrag.toEuroString() + "</td><td style=\"text-align:right\">" + eintrag.Anteil.toProzentString() + "</td><td style=\"text-align:right\">" + eintrag.NettoAnrechnung.toEuroString() + "</td></tr>";
            }
            ttt += "</tbody>";
            ttt += ("</table>");
            // The reduction paragraph appears only when income is strictly above the limit; at
            // equal values there is none. The printed result is the stored
            // DiffAnrechnenbaresEinkommen: with income 1.500 € and limit 1.128 € the text shows
            // (1.500 − 1.128) × 0.4, which agrees only if DiffAnrechnenbaresEinkommen holds 148,80
            // €.
            if (AnrechenbaresEinkommen > Anrechnungsgrenze)
            {
                ttt += "<p>Da das anrechenbare Einkommen von " + AnrechenbaresEinkommen.toEuroString() + " größer als der Freibetrag ist, "
                    + "wird eine Kürzung der Hinterbliebenenrente vorgenommen. (("
                    + AnrechenbaresEinkommen.toEuroString() + " - " + Anrechnungsgrenze.toEuroString() +") * 0.4 = " 
                    + DiffAnrechnenbaresEinkommen.toEuroString() + ")</p>";
            }

            // altesRecht only selects the closing note; no amount in the table or paragraph
            // depends on it.
            if (altesRecht)
            {
                ttt += "<p><i>Kürzung nach altem Recht</i></p>";
            }
            else
            {
                ttt += "<p><i>Kürzung nach neuem Recht</i></p>";
            }

            return ttt;
        }

        /// <summary>
        /// Plain storage for the generated HTML; UpdateAnrechnungseintraegeTTT returns its text,
        /// and a caller must assign it here for this property to change.
        /// </summary>
        private String _AnrechnungseintraegeTTT;
        /// <summary>
        /// Textausgabe zu den Anrechungseinträgen
        /// </summary>
        public string AnrechnungseintraegeTTT { get => _AnrechnungseintraegeTTT; set => _AnrechnungseintraegeTTT = value; }


        /// <summary>
        /// Farbe
        /// </summary>
        public FinanzplanerWPF.Common.Hilfsklassen.fpColor Farbe { get => _Farbe; set => _Farbe = value; }
        private FinanzplanerWPF.Common.Hilfsklassen.fpColor _Farbe;


        /// <summary>
        /// Clear sets RentenArt to keine, while Add leaves it unchanged, so a total keeps the type
        /// it had before summing.
        /// </summary>
        private eHinterbliebenenRenteArt _RentenArt;
        public eHinterbliebenenRenteArt RentenArt { get => _RentenArt; set => _RentenArt = value; }


        /// <summary>
        /// The value is stored, not derived from RentenWert and AnzahlKinderU18; Add sums it, so in
        /// a total over several years it is the sum of the yearly limits.
        /// </summary>
        private double _Anrechnungsgrenze;
        /// <summary>
        /// Anrechnungsgrenze
        /// 26,4 (§ 97 Abs. 2 SGB VI) x aktueller Rentenwert 
        /// a Kinder x 5,6 x aktueller Rentenwert
        /// </summary>
        public double Anrechnungsgrenze { get => _Anrechnungsgrenze; set => _Anrechnungsgrenze = value; }
        private double _AnrechenbaresEinkommen;
        /// <summary>
        /// Eigenes anrechenbares Einkommen
        /// </summary>
        public double AnrechenbaresEinkommen { get => _AnrechenbaresEinkommen; set => _AnrechenbaresEinkommen = value; }
        /// <summary>
        /// UpdateAnrechnungseintraegeTTT prints this value as the result of (AnrechenbaresEinkommen
        /// − Anrechnungsgrenze) × 0.4, so that text is consistent only when it holds that product.
        /// </summary>
        private double _DiffAnrechnenbaresEinkommen;
        /// <summary>
        /// Differenz Anrechnungsgrenze und anrechenbarem Einkommen
        /// </summary>
        public double DiffAnrechnenbaresEinkommen { get => _DiffAnrechnenbaresEinkommen; set => _DiffAnrechnenbaresEinkommen = value; }
        private double _KuerzungAnrechnung;
        /// <summary>
        /// 'Kürzung lt LIste
        /// </summary>
        public double KuerzungAnrechnung { get => _KuerzungAnrechnung; set => _KuerzungAnrechnung = value; }
        private double _Nettoeinkommen;
        /// <summary>
        /// monatliche Einkommen nach der Kürzung in €
        /// </summary>
        public double Nettoeinkommen { get => _Nettoeinkommen; set => _Nettoeinkommen = value; }
        private double _HinterbliebenenRenteVorAnrechnung;
        /// <summary>
        /// vorhandene HR 
        /// </summary>
        public double HinterbliebenenRenteVorAnrechnung { get => _HinterbliebenenRenteVorAnrechnung; set => _HinterbliebenenRenteVorAnrechnung = value; }
        private double _HinterbliebenenRente;
        /// <summary>
        /// Hinterbliebenenrente nach der Kürzung
        /// </summary>
        public double HinterbliebenenRente { get => _HinterbliebenenRente; set => _HinterbliebenenRente = value; }
        private double _Halbwaisenrente;
        /// <summary>
        /// Halbwaisenrente
        /// </summary>
        public double Halbwaisenrente { get => _Halbwaisenrente; set => _Halbwaisenrente = value; }
        private double _Bedarf;
        /// <summary>
        /// Bedarf
        /// </summary>
        public double Bedarf { get => _Bedarf; set => _Bedarf = value; }
        private double _Zinsen;
        /// <summary>
        /// Zinsen
        /// </summary>
        public double Zinsen { get => _Zinsen; set => _Zinsen = value; }
        /// <summary>
        /// Kapital is reset by Clear but, unlike the amounts around it, is not summed by Add.
        /// </summary>
        private double _Kapital;
        /// <summary>
        /// Kapital
        /// </summary>
        public double Kapital { get => _Kapital; set => _Kapital = value; }

        /// <summary>
        /// Resets the amounts, AnzahlAktiveKinder, RentenArt and the entry list. Nummer, Datum,
        /// Jahr, Alter, AnzahlKinderU18, RentenAnteil, Beschreibung, RentenWert, Farbe and
        /// AnrechnungseintraegeTTT keep their values, so the text properties can still show data
        /// from before the reset.
        /// </summary>
        public void Clear()
        {
            RentenArt = eHinterbliebenenRenteArt.keine;

            Nettoeinkommen = 0;
            Einzahlung = 0;
            HinterbliebenenRente = 0;
            HinterbliebenenRenteVorAnrechnung = 0;
            Halbwaisenrente = 0;
            Bedarf = 0;
            Zinsen = 0;
            Kapital = 0;

            DiffAnrechnenbaresEinkommen = 0;
            AnrechenbaresEinkommen = 0;
            KuerzungAnrechnung = 0;
            Anrechnungsgrenze = 0;
            AnzahlAktiveKinder = 0;
            Anrechnungseintraege.Clear();
        }

        /// <summary>
        /// Addiert die Werte von addjahr
        /// </summary>
        public void Add(HinterbliebenenRenteErgebnisJahr addjahr)
        {
            // Adds eleven amounts of addjahr to this instance, field by field. Kapital,
            // AnzahlAktiveKinder, the counters, dates, texts and the entry list are not touched,
            // so a total keeps its own values for those. A null addjahr throws a
            // NullReferenceException.
            AnrechenbaresEinkommen += addjahr.AnrechenbaresEinkommen;
            KuerzungAnrechnung += addjahr.KuerzungAnrechnung;
            Anrechnungsgrenze += addjahr.Anrechnungsgrenze;
            DiffAnrechnenbaresEinkommen += addjahr.DiffAnrechnenbaresEinkommen;
            Nettoeinkommen += addjahr.Nettoeinkommen;
            Einzahlung += addjahr.Einzahlung;
            HinterbliebenenRente += addjahr.HinterbliebenenRente;
            HinterbliebenenRenteVorAnrechnung += addjahr.HinterbliebenenRenteVorAnrechnung;
            Halbwaisenrente += addjahr.Halbwaisenrente;
            Bedarf += addjahr.Bedarf;
            Zinsen += addjahr.Zinsen;
        }

        /// <summary>
        /// The list is a public field and may be replaced; UpdateAnrechnungseintraegeTTT treats
        /// null as empty, whereas Clear needs an instance.
        /// </summary>
        public List<HinterbliebenenRenteAnrechnung> Anrechnungseintraege;
    }
}

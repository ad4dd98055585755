/*
 * Carries the results of a pension calculation from the computation to the display as a plain data
 * holder with no calculation of its own. It groups visibility switches of type eVisibility,
 * numeric results, label strings, monthly and yearly row lists, an error list, two bar chart
 * descriptions and fixed German hint texts. Every settable property reads and writes its own
 * backing field, so nothing here links one value to another or checks it. The constructor gives
 * the lists and the sum row empty instances. Strings and charts start null, doubles start at 0,
 * DateTime values start at DateTime.MinValue, and switches start at the default value of
 * eVisibility.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    public sealed class VersorgungswerkRenteErgebnisse
    {
        public string HinweisGrenzsteuersatz
        {
            // This get-only text never changes. It says the taxable income is derived from the
            // given marginal tax rate (solidarity surcharge and church tax included where they
            // apply) on the last 1,000 €, and that this income is then used as the basis of the
            // later tax steps.
            get { return "Das zu versteuernde Einkommen wird aus dem vorgegebenen Grenzsteuersatz (inkl. Soli und ggf. KiSt.) auf die letzten 1.000,00 € ermittelt. Das ermittelte zu versteuernde Einkommen wird als Basis für die nachfolgenden steuerlichen Berechnungen verwendet um Effekte der steuerlichen Progression korrekt abzubilden."; }
        }

        /// <summary>
        /// There are three life expectancy switches, one for each source, and each is set on its
        /// own. Nothing here stops more than one of them from being visible at the same time.
        /// </summary>
        private eVisibility zeigeLebenserwartungUnisex;
        public eVisibility ZeigeLebenserwartungUnisex
        {
            get { return zeigeLebenserwartungUnisex; }
            set { zeigeLebenserwartungUnisex = value; }
        }

        private eVisibility zeigeLebenserwartungStat2010;
        public eVisibility ZeigeLebenserwartungStat2010
        {
            get { return zeigeLebenserwartungStat2010; }
            set { zeigeLebenserwartungStat2010 = value; }
        }

        private eVisibility zeigeLebenserwartungEigeneVorgabe;
        public eVisibility ZeigeLebenserwartungEigeneVorgabe
        {
            get { return zeigeLebenserwartungEigeneVorgabe; }
            set { zeigeLebenserwartungEigeneVorgabe = value; }
        }

        /// <summary>
        /// The two tax input switches are separate fields, so a caller that wants only one input
        /// shown must set the other one itself.
        /// </summary>
        private eVisibility zeigeEingabezvE;
        public eVisibility ZeigeEingabezvE
        {
            get { return zeigeEingabezvE; }
            set { zeigeEingabezvE = value; }
        }

        private eVisibility zeigeEingabeSteuersatz;
        public eVisibility ZeigeEinagbeSteuersatz
        {
            get { return zeigeEingabeSteuersatz; }
            set { zeigeEingabeSteuersatz = value; }
        }

        /// <summary>
        /// These switches show or hide the life annuity section and the capital account section.
        /// They do not depend on whether the matching result values have been filled.
        /// </summary>
        private eVisibility zeigeLeibrente;
        public eVisibility ZeigeLeibrente
        {
            get { return zeigeLeibrente; }
            set { zeigeLeibrente = value; }
        }

        private eVisibility zeigeKapitalkonto;
        public eVisibility ZeigeKapitalkonto
        {
            get { return zeigeKapitalkonto; }
            set { zeigeKapitalkonto = value; }
        }

        /// <summary>
        /// These switches choose between the monthly and the yearly table, which display the Monate
        /// and Jahre lists.
        /// </summary>
        private eVisibility zeigeMonatswerte;
        public eVisibility ZeigeMonatswerte
        {
            get { return zeigeMonatswerte; }
            set { zeigeMonatswerte = value; }
        }

        private eVisibility zeigeJahreswerte;
        public eVisibility ZeigeJahreswerte
        {
            get { return zeigeJahreswerte; }
            set { zeigeJahreswerte = value; }
        }

        private eVisibility zeigeEingabenZeitrente;
        public eVisibility ZeigeEingabenZeitrente
        {
            get { return zeigeEingabenZeitrente; }
            set { zeigeEingabenZeitrente = value; }
        }

        private string beschriftungLeibrenteBrutto;
        public string BeschriftungLeibrenteBrutto
        {
            get { return beschriftungLeibrenteBrutto; }
            set { beschriftungLeibrenteBrutto = value; }
        }

        /// <summary>
        /// The end of the time-limited pension stays at DateTime.MinValue until a caller assigns
        /// it.
        /// </summary>
        private DateTime zeitrenteBis;
        public DateTime ZeitrenteBis
        {
            get { return zeitrenteBis; }
            set { zeitrenteBis = value; }
        }

        /// <summary>
        /// Monthly rows use the same row type as yearly rows, so one type serves both tables. The
        /// constructor creates this list empty, but the setter also accepts null or a list shared
        /// with another holder.
        /// </summary>
        private List<VersorgungswerkRenteErgebnisJahr> monate;
        public List<VersorgungswerkRenteErgebnisJahr> Monate
        {
            get { return monate; }
            set { monate = value; }
        }

        private List<VersorgungswerkRenteErgebnisJahr> jahre;
        public List<VersorgungswerkRenteErgebnisJahr> Jahre
        {
            get { return jahre; }
            set { jahre = value; }
        }

        /// <summary>
        /// Error entries for the sidebar go here. The list starts empty, so callers can add entries
        /// without first checking for null.
        /// </summary>
        private List<SidebarItemFehler> fehlerListe;
        public List<SidebarItemFehler> FehlerListe
        {
            get { return fehlerListe; }
            set { fehlerListe = value; }
        }

        /// <summary>
        /// The total row is stored on its own and is not computed from Jahre in this class. Whoever
        /// fills Jahre must also keep this row in line with it.
        /// </summary>
        private VersorgungswerkRenteErgebnisJahr jahreSumme;
        public VersorgungswerkRenteErgebnisJahr JahreSumme
        {
            get { return jahreSumme; }
            set { jahreSumme = value; }
        }

        /// <summary>
        /// The visibility of each annuity's income share is switched separately from the share
        /// value it shows.
        /// </summary>
        private eVisibility zeigeErtragsanteilLeibrente;
        public eVisibility ZeigeErtragsanteilLeibrente
        {
            get { return zeigeErtragsanteilLeibrente; }
            set { zeigeErtragsanteilLeibrente = value; }
        }

        private eVisibility zeigeErtragsanteilZeitrente;
        public eVisibility ZeigeErtragsanteilZeitrente
        {
            get { return zeigeErtragsanteilZeitrente; }
            set { zeigeErtragsanteilZeitrente = value; }
        }

        /// <summary>
        /// The class does not fix whether these income shares are fractions or percentages. The
        /// code that sets them and the code that displays them have to agree on the unit.
        /// </summary>
        private double ertragsanteilLeibrente;
        public double ErtragsanteilLeibrente
        {
            get { return ertragsanteilLeibrente; }
            set { ertragsanteilLeibrente = value; }
        }

        private double ertragsanteilZeitrente;
        public double ErtragsanteilZeitrente
        {
            get { return ertragsanteilZeitrente; }
            set { ertragsanteilZeitrente = value; }
        }

        private string hinweisZuflussAbfluss;
        public string HinweisZuflussAbfluss
        {
            get { return hinweisZuflussAbfluss; }
            set { hinweisZuflussAbfluss = value; }
        }

        /// <summary>
        /// This capital belongs to the life annuity and is a separate field from Verrentungskapital
        /// further down. Setting one does not change the other.
        /// </summary>
        private double leibrenteVerrentungskapital;
        public double LeibrenteVerrentungskapital
        {
            get { return leibrenteVerrentungskapital; }
            set { leibrenteVerrentungskapital = value; }
        }

        private double leibrenteBrutto;
        public double LeibrenteBrutto
        {
            get { return leibrenteBrutto; }
            set { leibrenteBrutto = value; }
        }

        private double leibrenteNetto;
        public double LeibrenteNetto
        {
            get { return leibrenteNetto; }
            set { leibrenteNetto = value; }
        }

        /// <summary>
        /// This label for the interest column of the capital account is set by the caller, unlike
        /// the fixed hint texts at the end of the class.
        /// </summary>
        private string beschriftungZinsenKapitalkonto;
        public string BeschriftungZinsenKapitalkonto
        {
            get { return beschriftungZinsenKapitalkonto; }
            set { beschriftungZinsenKapitalkonto = value; }
        }

        /// <summary>
        /// This is the point in time up to which the calculation runs. It keeps the DateTime
        /// default until it is assigned.
        /// </summary>
        private DateTime berechnungBisAlterZeitpunkt;
        public DateTime BerechnungBisAlterZeitpunkt
        {
            get { return berechnungBisAlterZeitpunkt; }
            set { berechnungBisAlterZeitpunkt = value; }
        }

        /// <summary>
        /// Both chart descriptions start null. A view has to check for null before it renders a
        /// chart that the calculation did not produce.
        /// </summary>
        private BarChartDescription chartVerlauf;
        public BarChartDescription ChartVerlauf
        {
            get { return chartVerlauf; }
            set { chartVerlauf = value; }
        }

        private BarChartDescription chartKapitalkonto;
        public BarChartDescription ChartKapitalkonto
        {
            get { return chartKapitalkonto; }
            set { chartKapitalkonto = value; }
        }


        /// <summary>
        /// The lists and the sum row are created here so that a fresh result object can be filled
        /// and bound without any null checks on those members.
        /// </summary>
        public VersorgungswerkRenteErgebnisse()
            : base()
        {
            Monate = new List<VersorgungswerkRenteErgebnisJahr>();
            Jahre = new List<VersorgungswerkRenteErgebnisJahr>();
            FehlerListe = new List<SidebarItemFehler>();
            JahreSumme = new VersorgungswerkRenteErgebnisJahr();
        }

        /// <summary>
        /// These labels for an early and a regular pension start are plain strings that the caller
        /// fills in.
        /// </summary>
        private string beschriftungVorzeitigerRentenbeginn;
        public string BeschriftungVorzeitigerRentenbeginn
        {
            get { return beschriftungVorzeitigerRentenbeginn; }
            set { beschriftungVorzeitigerRentenbeginn = value; }
        }

        private string beschriftungRegelRentenbeginn;
        public string BeschriftungRegelRentenbeginn
        {
            get { return beschriftungRegelRentenbeginn; }
            set { beschriftungRegelRentenbeginn = value; }
        }

        /// <summary>
        /// Each tax share comes as a pair: a number and a ready-made text. Nothing derives the text
        /// from the number, so both have to be set together or the display will show values that do
        /// not match.
        /// </summary>
        private double besteuerungsanteilRenteAb62;
        public double BesteuerungsanteilRenteAb62
        {
            get { return besteuerungsanteilRenteAb62; }
            set { besteuerungsanteilRenteAb62 = value; }
        }

        private string besteuerungsanteilRenteAb62Text;
        public string BesteuerungsanteilRenteAb62Text
        {
            get { return besteuerungsanteilRenteAb62Text; }
            set { besteuerungsanteilRenteAb62Text = value; }
        }

        private double besteuerungsanteilRenteAb67;
        public double BesteuerungsanteilRenteAb67
        {
            get { return besteuerungsanteilRenteAb67; }
            set { besteuerungsanteilRenteAb67 = value; }
        }

        private string besteuerungsanteilRenteAb67Text;
        public string BesteuerungsanteilRenteAb67Text
        {
            get { return besteuerungsanteilRenteAb67Text; }
            set { besteuerungsanteilRenteAb67Text = value; }
        }

        /// <summary>
        /// The effective interest rate and the pension reduction are stored as plain doubles. No
        /// percentage or fraction scale is enforced here.
        /// </summary>
        private double effektivzins;
        public double Effektivzins
        {
            get { return effektivzins; }
            set { effektivzins = value; }
        }

        private double rentenkuerzung;
        public double Rentenkuerzung
        {
            get { return rentenkuerzung; }
            set { rentenkuerzung = value; }
        }

        private double verrentungskapital;
        public double Verrentungskapital
        {
            get { return verrentungskapital; }
            set { verrentungskapital = value; }
        }

        /// <summary>
        /// This is the balance of the capital account at the end of the term. It stays 0 until the
        /// caller sets it.
        /// </summary>
        private double kapitalKontoAmEndederLaufzeit;
        public double KapitalKontoAmEndederLaufzeit
        {
            get { return kapitalKontoAmEndederLaufzeit; }
            set { kapitalKontoAmEndederLaufzeit = value; }
        }

        /// <summary>
        /// The public name and the backing field name differ here. The taxable income for today and
        /// for retirement is stored in two separate fields.
        /// </summary>
        private double zvEHeuteWert;
        public double zvEHeute
        {
            get { return zvEHeuteWert; }
            set { zvEHeuteWert = value; }
        }

        private double zvERuhestandWert;
        public double zvERuhestand
        {
            get { return zvERuhestandWert; }
            set { zvERuhestandWert = value; }
        }

        /// <summary>
        /// The tax rate for today and the tax rate for retirement are stored side by side and are
        /// not derived from the taxable income fields above.
        /// </summary>
        private double steuersatzHeute;
        public double SteuersatzHeute
        {
            get { return steuersatzHeute; }
            set { steuersatzHeute = value; }
        }

        private double steuersatzRuhestand;
        public double SteuersatzRuhestand
        {
            get { return steuersatzRuhestand; }
            set { steuersatzRuhestand = value; }
        }

        /// <summary>
        /// The result and conclusion texts are set by the caller. Fazit11 to Fazit14 are separate
        /// numbered strings with no shared list behind them.
        /// </summary>
        private string ergebnis;
        public string Ergebnis
        {
            get { return ergebnis; }
            set { ergebnis = value; }
        }

        private string fazit;
        public string Fazit
        {
            get { return fazit; }
            set { fazit = value; }
        }

        private string fazit11;
        public string Fazit11
        {
            get { return fazit11; }
            set { fazit11 = value; }
        }

        private string fazit12;
        public string Fazit12
        {
            get { return fazit12; }
            set { fazit12 = value; }
        }

        private string fazit13;
        public string Fazit13
        {
            get { return fazit13; }
            set { fazit13 = value; }
        }

        private string fazit14;
        public string Fazit14
        {
            get { return fazit14; }
            set { fazit14 = value; }
        }

        /// <summary>
        /// The label pairs for gross and net pensions, and their variants ending in 2, are
        /// independent fields that the display chooses between.
        /// </summary>
        private string beschriftungBruttoRente;
        public string BeschriftungBruttoRente
        {
            get { return beschriftungBruttoRente; }
            set { beschriftungBruttoRente = value; }
        }

        private string beschriftungNettoRente;
        public string BeschriftungNettoRente
        {
            get { return beschriftungNettoRente; }
            set { beschriftungNettoRente = value; }
        }

        private string beschriftungBruttoRente2;
        public string BeschriftungBruttoRente2
        {
            get { return beschriftungBruttoRente2; }
            set { beschriftungBruttoRente2 = value; }
        }

        private string beschriftungNettoRente2;
        public string BeschriftungNettoRente2
        {
            get { return beschriftungNettoRente2; }
            set { beschriftungNettoRente2 = value; }
        }

        private string beschriftungLRBrutto;
        public string BeschriftungLRBrutto
        {
            get { return beschriftungLRBrutto; }
            set { beschriftungLRBrutto = value; }
        }

        private string beschriftungLRNetto;
        public string BeschriftungLRNetto
        {
            get { return beschriftungLRNetto; }
            set { beschriftungLRNetto = value; }
        }

        private string beschriftungLeibrente;
        public string BeschriftungLeibrente
        {
            get { return beschriftungLeibrente; }
            set { beschriftungLeibrente = value; }
        }

        private string beschriftungBerechnung;
        public string BeschriftungBerechnung
        {
            get { return beschriftungBerechnung; }
            set { beschriftungBerechnung = value; }
        }

        /// <summary>
        /// Unlike the hints below, the risk notice can be set from outside.
        /// </summary>
        private string risikoHinweis;
        public string RisikoHinweis
        {
            get { return risikoHinweis; }
            set { risikoHinweis = value; }
        }

        public string HinweisAbschlag
        {
            // This get-only text uses \r\n to place its line break, so the display has to honour
            // CRLF. By the rate it states, starting 24 months early means a reduction of 7.2 % to
            // 12 %.
            get { return "Der Abschlag für die vorgezogene Altersrente beträgt je nach Satzung des Versorgungswerks zwischen\r\n0,3% und 0,5% je Monat des vorgezogenen Altersrentenbeginns."; }
        }

        public string HinweisRentenbeginn
        {
            // This get-only multi-paragraph text separates its paragraphs with blank lines made of
            // double \r\n and returns the same string on every read.
            get { return "Die meisten Versorgungswerke bieten satzungsgemäß die Möglichkeit die vorgezogene Altersrente zu\r\nbeantragen. Dabei findet i.d.R. keine Anrechnung weiterer Einkünfte statt, d.h., die Erwerbstätigkeit\r\nmuss bei gleichzeitigem Erhalt der vorgezogenen Altersrente nicht aufgegeben werden.\r\n\r\nFür den frühest möglichen Rentenbezug gilt entsprechend der jeweiligen Satzung meist folgende Regelung:\r\n\r\nMitglieder des Versorgungswerkes können den Beginn der Altersrente, abweichend von der individuellen\r\nRegelaltersgrenze, vorverlegen. Dies ist frühestens für den 1. des folgenden Monats möglich, nach dem\r\ndas 60. Lebensjahr vollendet wird. Bei Beginn der Mitgliedschaft nach dem 31.12.2011 gilt der 1. des\r\nfolgenden Monats nach Vollendung des 62. Lebensjahres. Die Zahlung der vorgezogenen Altersrente\r\nbeginnt dann frühestens mit dem Monat des Antragseinganges beim Versorgungswerk."; }
        }

        public string WichtigerHinweis
        {
            // This disclaimer contains no line breaks, so wrapping is left to the control that
            // shows it.
            get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für Renditeangaben wird daher keine Gewähr übernommen. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater."; }
        }

        public string HinweisBeitragsdynamik
        {
            // The 2.72 % rate is example wording inside the text only. No field in this class
            // reads or stores it.
            get { return "Hier können Sie eine Beitragsdynamik erfassen. Sofern Höchstbeiträge gezahlt werden,\r\nwird sich diese Steigerung an der durchschnittlichen Steigerung der Beitragsbemessungsgrenze\r\nzur Rentenversicherung orientieren (z .B. 2,72% p. a.)."; }
        }
    }
}

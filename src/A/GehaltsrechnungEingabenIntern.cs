using Finanzplaner;
using Finanzplaner.Rechner;
using System;
using System.Collections.Generic;

namespace A
{
    /// <summary>
    /// Eingaben der internen Gehaltsrechnung (GehaltsrechnungIntern.hrf). Gegenstück zu
    /// Finanzplaner.Rechner.Lohnsteuer.LohnsteuerEingabe, mit den Namen, die GehaltsrechnungIntern und
    /// GehaltsrechnerKomplett lesen. Beträge sind Monatsbeträge, Sätze Prozentwerte.
    /// </summary>
    internal sealed class GehaltsrechnungEingabenIntern : IDeepCopy<GehaltsrechnungEingabenIntern>
    {
        public GehaltsrechnungEingabenIntern()
        {
            BruttoBezuege = new List<BruttoBezugIntern>();
            NettoBezuege = new List<NettoBezug>();
            Durchfuehrungswege = new List<Durchfuehrungsweg>();
            Lohnoptimierungen = new List<LohnOptimierung>();
            Zusatzversorgungskasse = new ZVK();
            Krankenversicherung = new KVIntern();
            Abrechnungsdatum = new DateTime(2011, 4, 1);
            Geburtsdatum = new DateTime(1971, 1, 1);
            Berufsgruppe = eBerufsgruppe.Angestellter;
            Bundesland = eBundesland.NordrheinWestfalen;
            BundeslandKirchensteuer = eBundesland.NordrheinWestfalen;
            Steuerklasse = 1;
            Faktor = 1.0;
            Kirchensteuerpflichtig = true;
            Arbeitslosenversicherungspflichtig = true;
            RentenKrankenversicherungspflichtig = true;
            Bezeichnung = string.Empty;
        }

        /// <summary>Weitere Bruttobezüge</summary>
        public List<BruttoBezugIntern> BruttoBezuege;
        /// <summary>Netto-Bezüge und -Abzüge</summary>
        public List<NettoBezug> NettoBezuege;
        /// <summary>Durchführungswege der bAV</summary>
        public List<Durchfuehrungsweg> Durchfuehrungswege;
        /// <summary>Lohnoptimierungen</summary>
        public List<LohnOptimierung> Lohnoptimierungen;
        /// <summary>Zusatzversorgungskasse</summary>
        public ZVK Zusatzversorgungskasse;
        /// <summary>Krankenversicherung</summary>
        public KVIntern Krankenversicherung;

        /// <summary>Abrechnungsdatum (Prognosedatum)</summary>
        public DateTime Abrechnungsdatum;
        /// <summary>Geburtsdatum</summary>
        public DateTime Geburtsdatum;
        /// <summary>Bundesland des Beschäftigungsorts (PV-Satz, Arbeitskammer)</summary>
        public eBundesland Bundesland;
        /// <summary>Bundesland für die Kirchensteuer</summary>
        public eBundesland BundeslandKirchensteuer;
        public eBerufsgruppe Berufsgruppe;
        public eRVAnteilSelbstaendiger RVAnteilSelbstaendiger;
        public eRegelungUnter400 RegelungUnter400;
        /// <summary>Steuerklasse</summary>
        public int Steuerklasse;
        /// <summary>Anzahl der Kinder</summary>
        public int AnzahlKinder;
        /// <summary>Bezeichnung; nie null, da GehaltsrechnungIntern sie trimmt</summary>
        public string Bezeichnung;

        /// <summary>Bruttogehalt</summary>
        public double Bruttogehalt;
        /// <summary>Faktor im Faktorverfahren (Steuerklasse IV)</summary>
        public double Faktor;
        /// <summary>Kinderfreibetrag (Zähler)</summary>
        public double Kinderfreibetrag;
        /// <summary>Einmalzahlung (Sonderzahlung)</summary>
        public double Einmalzahlung;
        /// <summary>Im Jahr bereits abgerechnete Einmalbezüge</summary>
        public double BereitsAbgerechneteEinmalbezuege;
        /// <summary>Geldwerter Vorteil</summary>
        public double GeldwerterVorteil;
        /// <summary>Sachbezüge</summary>
        public double Sachbezuege;
        /// <summary>Beitrag Zeitwertkonto Arbeitnehmer</summary>
        public double ZeitwertkontoAN;
        /// <summary>Beitrag Zeitwertkonto Arbeitgeber</summary>
        public double ZeitwertkontoAG;
        /// <summary>VWL-Anteil des Arbeitgebers</summary>
        public double VWLArbeitgeber;
        /// <summary>VWL-Anteil des Arbeitnehmers</summary>
        public double VWLArbeitnehmer;
        /// <summary>Korrektur steuerpflichtiges Bruttogehalt</summary>
        public double KorrekturStBrutto;
        /// <summary>Korrektur sozialversicherungspflichtiges Bruttogehalt</summary>
        public double KorrekturSVBrutto;
        /// <summary>Weitere Beiträge zur privaten Kranken- und Pflegeversicherung</summary>
        public double WeiterePKVBeitraege;
        public double G;
        /// <summary>Freibetrag</summary>
        public double Freibetrag;
        /// <summary>RV-Satz in Prozent; 0 bedeutet den gesetzlichen Satz</summary>
        public double RVSatz;
        /// <summary>ZVK-pflichtiges Entgelt; 0 bedeutet die Summe der Bezüge mit GB J</summary>
        public double ZVKEntgelt;
        /// <summary>Bisheriger bAV-Beitrag des Arbeitgebers</summary>
        public double BisherigerBavAGBeitrag;
        /// <summary>Satz in Prozent der laufenden SV-Basis</summary>
        public double BerufsgenossenschaftSatz;
        /// <summary>SOKA-BAU gewerbliche Arbeitnehmer in Prozent</summary>
        public double SokaBauGewerblich;
        /// <summary>SOKA-BAU Büro</summary>
        public double SokaBauBuero;
        /// <summary>Pauschal mit 15 % versteuerte Beträge</summary>
        public double Pauschal15;
        /// <summary>Pauschal mit 30 % versteuerte Beträge</summary>
        public double Pauschal30;
        /// <summary>Pauschal mit 25 % versteuerte Beträge</summary>
        public double Pauschal25;
        public double Verpflegungsmehraufwand;
        public double Erholungsbeihilfe;
        /// <summary>Vertragliche Entgeltoptimierung</summary>
        public double VertraglicheEntgeltoptimierung;
        /// <summary>Lohnkonzept on top</summary>
        public double LohnkonzeptOnTop;
        /// <summary>Festbeitrag Versorgungswerk Arbeitnehmer</summary>
        public double FestbeitragVersorgungswerkAN;
        /// <summary>Festzuschuss Versorgungswerk Arbeitgeber</summary>
        public double FestzuschussVersorgungswerkAG;

        /// <summary>Kirchensteuerpflichtig</summary>
        public bool Kirchensteuerpflichtig;
        /// <summary>Arbeitslosenversicherungspflichtig</summary>
        public bool Arbeitslosenversicherungspflichtig;
        /// <summary>Renten- und Krankenversicherungspflichtig</summary>
        public bool RentenKrankenversicherungspflichtig;
        /// <summary>Übergangsregelung Gleitzone</summary>
        public bool UebergangsregelungGleitzone;
        /// <summary>Kammerberuf: der ganze errechnete Beitrag zum Versorgungswerk wird vom Netto abgezogen</summary>
        public bool VersorgungswerkBeitragVomNetto;
        public bool RVZuschussSelbstaendiger;
        public bool InsolvenzgeldumlagePflichtig;
        public bool Foerderbetrag100EStG;
        public bool GleitzonenregelungRV;
        public bool GleitzonenregelungKV;
        public bool GleitzonenregelungPV;
        public bool GleitzonenregelungAV;
        /// <summary>2015 mit dem erhöhten Entlastungsbetrag für Alleinerziehende rechnen statt mit dem von 2014</summary>
        public bool ErhoehterEntlastungsbetrag2015;
        /// <summary>Werkstudentenregelung</summary>
        public bool Werkstudent;
        public bool MinijobPrivathaushalt;
        public bool MinijobRVPflichtig;
        /// <summary>Feste Beträge FestbeitragVersorgungswerkAN und FestzuschussVersorgungswerkAG für das Versorgungswerk verwenden</summary>
        public bool VersorgungswerkFesteBetraege;

        /// <summary>
        /// Kopie mit eigenen Listen und eigener ZVK- und KV-Angabe; die Listeneinträge werden
        /// einzeln kopiert.
        /// </summary>
        public GehaltsrechnungEingabenIntern DeepCopy()
        {
            GehaltsrechnungEingabenIntern kopie = (GehaltsrechnungEingabenIntern)MemberwiseClone();
            kopie.BruttoBezuege = BruttoBezuege.ConvertAll(x => x.DeepCopy());
            kopie.NettoBezuege = NettoBezuege.ConvertAll(x => x.DeepCopy());
            kopie.Durchfuehrungswege = Durchfuehrungswege.ConvertAll(x => x.DeepCopy());
            kopie.Lohnoptimierungen = Lohnoptimierungen.ConvertAll(x => x.DeepCopy());
            kopie.Zusatzversorgungskasse = Zusatzversorgungskasse.DeepCopy();
            kopie.Krankenversicherung = Krankenversicherung.DeepCopy();
            return kopie;
        }
    }
}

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
            hrv = new List<BruttoBezugIntern>();
            hrw = new List<NettoBezug>();
            hrx = new List<Durchfuehrungsweg>();
            hry = new List<LohnOptimierung>();
            hrz = new ZVK();
            hsm = new KVIntern();
            hsb = new DateTime(2011, 4, 1);
            hsc = new DateTime(1971, 1, 1);
            hsf = eBerufsgruppe.Angestellter;
            hsd = eBundesland.NordrheinWestfalen;
            hse = eBundesland.NordrheinWestfalen;
            hsp = 1;
            R = 1.0;
            hsx = true;
            hsy = true;
            hsz = true;
            hso = string.Empty;
        }

        /// <summary>Weitere Bruttobezüge</summary>
        public List<BruttoBezugIntern> hrv;
        /// <summary>Netto-Bezüge und -Abzüge</summary>
        public List<NettoBezug> hrw;
        /// <summary>Durchführungswege der bAV</summary>
        public List<Durchfuehrungsweg> hrx;
        /// <summary>Lohnoptimierungen</summary>
        public List<LohnOptimierung> hry;
        /// <summary>Zusatzversorgungskasse</summary>
        public ZVK hrz;
        /// <summary>Krankenversicherung</summary>
        public KVIntern hsm;

        /// <summary>Abrechnungsdatum (Prognosedatum)</summary>
        public DateTime hsb;
        /// <summary>Geburtsdatum</summary>
        public DateTime hsc;
        /// <summary>Bundesland des Beschäftigungsorts (PV-Satz, Arbeitskammer)</summary>
        public eBundesland hsd;
        /// <summary>Bundesland für die Kirchensteuer</summary>
        public eBundesland hse;
        public eBerufsgruppe hsf;
        public eRVAnteilSelbstaendiger hsg;
        public eRegelungUnter400 hsi;
        /// <summary>Steuerklasse</summary>
        public int hsp;
        /// <summary>Anzahl der Kinder</summary>
        public int htf;
        /// <summary>Bezeichnung; nie null, da GehaltsrechnungIntern sie trimmt</summary>
        public string hso;

        /// <summary>Bruttogehalt</summary>
        public double C;
        /// <summary>Faktor im Faktorverfahren (Steuerklasse IV)</summary>
        public double R;
        /// <summary>Kinderfreibetrag (Zähler)</summary>
        public double S;
        /// <summary>Einmalzahlung (Sonderzahlung)</summary>
        public double P;
        /// <summary>Im Jahr bereits abgerechnete Einmalbezüge</summary>
        public double Q;
        /// <summary>Geldwerter Vorteil</summary>
        public double L;
        /// <summary>Sachbezüge</summary>
        public double M;
        /// <summary>Beitrag Zeitwertkonto Arbeitnehmer</summary>
        public double N;
        /// <summary>Beitrag Zeitwertkonto Arbeitgeber</summary>
        public double O;
        /// <summary>VWL-Anteil des Arbeitgebers</summary>
        public double K;
        /// <summary>VWL-Anteil des Arbeitnehmers</summary>
        public double hsn;
        /// <summary>Korrektur steuerpflichtiges Bruttogehalt</summary>
        public double D;
        /// <summary>Korrektur sozialversicherungspflichtiges Bruttogehalt</summary>
        public double E;
        /// <summary>Weitere Beiträge zur privaten Kranken- und Pflegeversicherung</summary>
        public double F;
        public double G;
        /// <summary>Freibetrag</summary>
        public double H;
        /// <summary>RV-Satz in Prozent; 0 bedeutet den gesetzlichen Satz</summary>
        public double I;
        /// <summary>ZVK-pflichtiges Entgelt; 0 bedeutet die Summe der Bezüge mit GB J</summary>
        public double B;
        /// <summary>Bisheriger bAV-Beitrag des Arbeitgebers</summary>
        public double A;
        /// <summary>Satz in Prozent der laufenden SV-Basis</summary>
        public double T;
        /// <summary>SOKA-BAU gewerbliche Arbeitnehmer in Prozent</summary>
        public double U;
        /// <summary>SOKA-BAU Büro</summary>
        public double V;
        /// <summary>Pauschal mit 15 % versteuerte Beträge</summary>
        public double W;
        /// <summary>Pauschal mit 30 % versteuerte Beträge</summary>
        public double X;
        /// <summary>Pauschal mit 25 % versteuerte Beträge</summary>
        public double Y;
        public double Z;
        public double AB;
        /// <summary>Vertragliche Entgeltoptimierung</summary>
        public double BB;
        /// <summary>Lohnkonzept on top</summary>
        public double CB;
        /// <summary>Festbeitrag Versorgungswerk Arbeitnehmer</summary>
        public double DB;
        /// <summary>Festzuschuss Versorgungswerk Arbeitgeber</summary>
        public double EB;

        /// <summary>Kirchensteuerpflichtig</summary>
        public bool hsx;
        /// <summary>Arbeitslosenversicherungspflichtig</summary>
        public bool hsy;
        /// <summary>Renten- und Krankenversicherungspflichtig</summary>
        public bool hsz;
        /// <summary>Übergangsregelung Gleitzone</summary>
        public bool hsj;
        public bool hsa;
        public bool hsh;
        public bool hsk;
        public bool hsl;
        public bool hsr;
        public bool hss;
        public bool hst;
        public bool hsu;
        public bool hsv;
        /// <summary>Werkstudentenregelung</summary>
        public bool hsw;
        public bool hta;
        public bool htb;
        /// <summary>Feste Beträge DB und EB für das Versorgungswerk verwenden</summary>
        public bool hte;

        /// <summary>
        /// Kopie mit eigenen Listen und eigener ZVK- und KV-Angabe; die Listeneinträge werden
        /// einzeln kopiert.
        /// </summary>
        public GehaltsrechnungEingabenIntern DeepCopy()
        {
            GehaltsrechnungEingabenIntern kopie = (GehaltsrechnungEingabenIntern)MemberwiseClone();
            kopie.hrv = hrv.ConvertAll(x => x.DeepCopy());
            kopie.hrw = hrw.ConvertAll(x => x.DeepCopy());
            kopie.hrx = hrx.ConvertAll(x => x.DeepCopy());
            kopie.hry = hry.ConvertAll(x => x.DeepCopy());
            kopie.hrz = hrz.DeepCopy();
            kopie.hsm = hsm.DeepCopy();
            return kopie;
        }
    }
}

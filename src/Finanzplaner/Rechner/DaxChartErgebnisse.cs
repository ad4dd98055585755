/*
 * Holds the results of a chart comparison between several market series and investment variants,
 * together with the fixed legal and explanatory texts shown with them. DaxChartErgebnisse is the
 * top-level container: its constructor creates every per-series detail object, every bar chart
 * description, the tooltip list and the duration result, so a caller can fill values in without
 * checking for null. DaxChartErgebnisseDetail carries the totals for one series plus its data
 * points, which are kept out of JSON output and can be looked up by date or reset with Clear.
 * DAXChartErgebnisseToolTip describes an event marker on the chart, builds its HTML tooltip text
 * and can copy itself.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using Finanzplaner.Ressourcen;

namespace Finanzplaner.Rechner {
    /// <summary>
    /// Result container read through getters; apart from the objects created in the constructor,
    /// its dates, strings and numbers are whatever the caller assigns.
    /// </summary>
    public sealed class DaxChartErgebnisse {
        /// <summary>
        /// Every reference-typed result except the strings is created here, so a freshly built
        /// instance never yields null for these members; MinDatum and MaxDatum stay
        /// DateTime.MinValue, VergleichsChartHoehe stays 0 and the settable strings stay null until
        /// assigned.
        /// </summary>
        public DaxChartErgebnisse() {
            this.DAX = new DaxChartErgebnisseDetail();
            this.Gold = new DaxChartErgebnisseDetail();
            this.REX = new DaxChartErgebnisseDetail();
            this.EUROSTOXX50 = new DaxChartErgebnisseDetail();
            this.DowJones = new DaxChartErgebnisseDetail();
            this.SP500 = new DaxChartErgebnisseDetail();

            // The Anlage* details form a second set next to the plain series above, with two extra
            // entries (AnlageSumme, AnlageSummeCDC) that have no counterpart in the first set.
            this.AnlageDAX = new DaxChartErgebnisseDetail();
            this.AnlageGold = new DaxChartErgebnisseDetail();
            this.AnlageREX = new DaxChartErgebnisseDetail();
            this.AnlageEUROSTOXX50 = new DaxChartErgebnisseDetail();
            this.AnlageDowJones = new DaxChartErgebnisseDetail();
            this.AnlageSP500 = new DaxChartErgebnisseDetail();
            this.AnlageSumme = new DaxChartErgebnisseDetail();
            this.AnlageSummeCDC = new DaxChartErgebnisseDetail();
            this.DiagrammVergleich = new BarChartDescription();
            this.DiagrammDAX = new BarChartDescription();
            this.DiagrammREX = new BarChartDescription();
            this.DiagrammGold = new BarChartDescription();
            this.DiagrammEUROSTOXX = new BarChartDescription();
            this.DiagrammDowJones = new BarChartDescription();
            this.DiagrammSP500 = new BarChartDescription();


            // Starts empty; the caller adds tooltip entries.
            this.DAXEreignisseTTT = new List<DAXChartErgebnisseToolTip>();
            this.Anlagedauer = new AlterErgebnis();
        }

        /// <summary>
        /// Not set by the constructor, so it reads DateTime.MinValue until assigned, as does
        /// MaxDatum.
        /// </summary>
        public DateTime MinDatum { get; set; }

        public DateTime MaxDatum { get; set; }

        public eVisibility ZeigeWertzuwachs { get; set; }

        public DaxChartErgebnisseDetail DAX { get; set; }
        public DaxChartErgebnisseDetail REX { get; set; }
        public DaxChartErgebnisseDetail Gold { get; set; }
        public DaxChartErgebnisseDetail EUROSTOXX50 { get; set; }
        public DaxChartErgebnisseDetail DowJones { get; set; }
        public DaxChartErgebnisseDetail SP500 { get; set; }

        public DaxChartErgebnisseDetail AnlageDAX { get; set; }
        public DaxChartErgebnisseDetail AnlageGold { get; set; }
        public DaxChartErgebnisseDetail AnlageREX { get; set; }
        public DaxChartErgebnisseDetail AnlageEUROSTOXX50 { get; set; }
        public DaxChartErgebnisseDetail AnlageDowJones { get; set; }
        public DaxChartErgebnisseDetail AnlageSP500 { get; set; }
        public DaxChartErgebnisseDetail AnlageSumme { get; set; }
        public DaxChartErgebnisseDetail AnlageSummeCDC { get; set; }


        public BarChartDescription DiagrammVergleich { get; set; }
        public BarChartDescription DiagrammDAX { get; set; }
        public List<DAXChartErgebnisseToolTip> DAXEreignisseTTT { get; set; }
        public BarChartDescription DiagrammGold { get; set; }
        public BarChartDescription DiagrammREX { get; set; }
        public BarChartDescription DiagrammEUROSTOXX { get; set; }
        public BarChartDescription DiagrammDowJones { get; set; }
        public BarChartDescription DiagrammSP500 { get; set; }
        /// <summary>
        /// Defaults to 0 until the caller assigns a height.
        /// </summary>
        public double VergleichsChartHoehe { get; set; }

        public string BeschriftungVergleich { get; set; }
        public string BeschriftungVergleich2 { get; set; }

        public AlterErgebnis Anlagedauer { get; set; }
        public string AnlageDauerText { get; set; }
        public string AnlageSummeCDCTTT { get; set; }


        public string WichtigerHinweis { get; set; }
        
        public string HinweisWertzuwachs1 { get; set; }

        public string HinweisWertzuwachs2 { get; set; }

        public string BeschriftungAnlageMix { get; set; }

        /// <summary>
        /// Returns fixed text only; the DM-to-euro and kilogram-to-ounce factors it mentions are
        /// not applied anywhere in this class.
        /// </summary>
        public string HinweisGold {
            get {
                return "Der Goldpreis setzt sich aus 2 Datenreihen zusammen. Bis Dezember 1998 liegt der Goldpreis in DM je kg aus Frankfurt am Main vor. Ab Januar 1999 in Euro je Feinunze aus London. Für die Umrechnung gilt: 1 Euro = 1,95583 DM, 1 kg = 32,150 Feinunze.";
            }
        }

        public string HinweisREX {
            get {
                return "Der REX spiegelt den Markt für Bundesanleihen wieder. Der REX ist ein synthetischer Index, da er auf der Wertentwicklung von fiktiven Anleihen basiert. Dazu wird mit einem Modell aus den Kursen der tatsächlich verfügbaren Anleihen eine Zinsstrukturkurve extrapoliert.";
            }
        }

        /// <summary>
        /// The text describes the square-root-of-time rule: a monthly standard deviation is
        /// multiplied by the square root of 12, so 5 % per month becomes about 17.3 % per year;
        /// this class only returns the text and computes nothing.
        /// </summary>
        public string HinweisVolatilitaet {
            get {
                return "Die Volatilität (Historische Volatilität) wird auf Basis der Monatswerte bestimmt und gem. der Wurzel-T-Regel auf Jahreswerte skaliert. Die Volatilität ist als Standardabweichung der Veränderungen der betrachteten Werte definiert und ist als Risikomaß gebräuchlich.";
            }
        }

        public string HinweisText {
            get {
                return "Alle Angaben erfolgen trotz größter Sorgfalt ohne Gewähr. Unterschiedliche Anlageformen sind mit unterschiedlichen Risiken verbunden. Die Entwicklungen bzw. Endbeträge werden auf EUR-Basis berechnet. Für ev. Ausschüttungen bei Investmentfonds wird Wiederanlage am Ausschüttungstag unterstellt. Die Wertentwicklung basiert auf 100% des Kapitaleinsatzes. Die Rendite wird aus dem Gesamten der Auswertung zugrundeliegenden Zeitraum bestimmt.";
            }
        }

        /// <summary>
        /// Builds its HTML from HinweisText at each call, so a change to HinweisText also changes
        /// this help paragraph.
        /// </summary>
        public string HilfeVolatilitaet {
            get {
                return "<p>*) Die Volatilität wurde auf Basis der Monatswerte ermittelt und auf Jahreswerte hochskaliert.<br>" + this.HinweisText + "</p>";
            }
        }

        /// <summary>
        /// Heading for the Disclaimer2 to Disclaimer10 paragraphs that follow. Like the other
        /// getter-only texts, Newtonsoft.Json writes it when serializing but has no setter to fill
        /// when reading JSON back.
        /// </summary>
        public string Disclaimer {
            get {
                return "Disclaimer";
            }
        }

        public string Disclaimer2 {
            get {
                return "Die Beispielhaus AG übernimmt keine Haftung für die Verwendung des vorliegenden Dokuments oder seines Inhaltes. Alle Informationen und Daten in diesem Dokument stammen aus den Angaben des Interessenten und aus Quellen, die der Herausgeber zum Zeitpunkt der Erstellung dieses Dokuments für zuverlässig erachtet. Trotzdem kann keine Gewähr für deren Richtigkeit, Genauigkeit, Vollständigkeit und Angemessenheit übernommen werden – weder ausdrücklich noch stillschweigend.";
            }
        }

        public string Disclaimer3 {
            get {
                return "Dieses Dokument stellt weder ein Angebot zum Kauf oder Verkauf irgendeines Wertpapiers dar, noch enthält es die Grundlage für einen Vertrag oder eine Verpflichtung irgendeiner Art.";
            }
        }

        public string Disclaimer4 {
            get {
                return "Keinesfalls stellt dieses Dokument eine Anlageberatung dar und kann eine solche auch nicht ersetzen. Investitionsentscheidungen müssen auf Grundlage des Verkaufsprospektes erfolgen, der von dem Emittenten genehmigt und bei der zuständigen Wertpapieraufsicht hinterlegt ist. Sie dürfen nicht auf Grundlage des vorliegenden Dokuments erfolgen. Die besprochenen Investments können für den einzelnen Anleger, je nach Risikoklasse, Anlageziel und finanzieller Lage, unpassend sein. Jeder Leser, vor allem jeder Privatanleger, ist dringend gehalten, sich vor jeder Investitionsentscheidung umfassend zu informieren und vor der Erteilung einer Order den Ratschlag der Bank, des Brokers oder des Investment- respektive Vermögensberaters einzuholen.";
            }
        }

        public string Disclaimer5 {
            get {
                return "Die Beispielhaus AG ist nicht verantwortlich für Konsequenzen, speziell für Verluste, welche durch die Verwendung oder die Unterlassung der Verwendung aus den in diesem Dokument enthaltenen Ansichten und Rückschlüssen folgen bzw. folgen könnten. Zurückliegende Wert-, Preis- oder Kursentwicklungen geben keine Anhaltspunkte auf die zukünftige Entwicklung des Investments. Die Beispielhaus AG übernimmt keine Garantie dafür, dass der angedeutete Ertrag oder die genannten Kursziele erreicht werden.";
            }
        }

        public string Disclaimer6 {
            get {
                return "Es ist möglich, dass die Beispielhaus AG, ein verbundenes Unternehmen, Anteilseigner, Führungskräfte oder Angestellte Käufe oder Verkäufe in einem in dieser Publikation beschriebenen oder damit verbundenen Wertpapieren, Rohstoffen, Fonds oder Unternehmen tätigen oder getätigt haben oder in anderer Weise Anteile an Unternehmen, Rohstoffen oder Fonds dieser Publikation hält. Nähere Informationen enthalten die Hinweise nach §34bWpHG.";
            }
        }

        public string Disclaimer7 {
            get {
                return "Dieses Dokument und die darin enthaltenen Informationen sind in Großbritannien nur zur Verteilung an Personen bestimmt, die berechtigte Personen oder freigestellte Personen im Sinne des Financial Service Act 1986 oder eines auf seiner Grundlage erfolgten Beschlusses sind oder an Personen, die in Artikel 11 (3) des Financial Services Act 1986 (Investment Advertisement-Exemptions) oder 1996 in der derzeit gültigen Fassung beschrieben sind. Anderen Personen oder Personengruppen darf dieses Dokument weder direkt noch indirekt übermittelt werden.";
            }
        }

        public string Disclaimer8 {
            get {
                return "Dieses Dokument darf weder direkt noch indirekt in die USA oder Kanada oder an US-Amerikaner oder eine Person, die ihren Wohnsitz in Kanada hat, übermittelt werden, noch in deren Territorium gebracht oder verteilt werden.";
            }
        }

        public string Disclaimer9 {
            get {
                return "Die Verteilung dieses Dokuments und der darin enthaltenen Informationen in andere Gerichtsbarkeiten kann durch Gesetze beschränkt sein und Personen, in deren Besitz dieses Dokument gelangt, sollten sich über etwaige Beschränkungen informieren und diese einhalten. Jedes Versäumnis, diese Beschränkung zu beachten, kann eine Verletzung der US-amerikanischen oder kanadischen Wertpapiergesetze oder der Gesetze einer anderen Gerichtsbarkeit darstellen.";
            }
        }
        public string Disclaimer10 {
            get {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }
    }

    /// <summary>
    /// Results for one series: the input sum, value and end value, gain, relative growth, effective
    /// rate and volatility, plus display flags, texts and the underlying data points.
    /// </summary>
    public sealed class DaxChartErgebnisseDetail : ViewModelBase
    {
        /// <summary>
        /// Creating the list here lets GetWert and Clear run on a new instance without a null
        /// check, as long as nobody assigns null to Daten afterwards.
        /// </summary>
        public DaxChartErgebnisseDetail()
        {
            this.Daten = new List<DatenPunktCompact>();
        }

        public eVisibility Sichtbar { get; set; }

        public double SummeEinzahlungen { get; set; }

        public double AnlageWert { get; set; }

        public double EndWert { get; set; }

        public double Gewinn { get; set; }

        public double RelativerWertzuwachs { get; set; }

        public double Effektivzins { get; set; }

        public double Volatilitaet { get; set; }

        /// <summary>
        /// Free text set by the caller; Clear leaves it, Bemerkung, Bezeichnung and Sichtbar
        /// unchanged.
        /// </summary>
        public string Stand { get; set; }

        public string Bemerkung { get; set; }

        public string Bezeichnung { get; set; }

        /// <summary>
        /// Excluded from JSON, so serialized output carries only the totals and texts, not the
        /// point series.
        /// </summary>
        [JsonIgnore]
        public List<DatenPunktCompact> Daten { get; set; }

        /// <summary>
        /// Linear search over Daten, comparing the full DateTime including its time part. The first
        /// match wins when a date appears twice. With points on 31 January and 28 February, asking
        /// for 1 February finds nothing and returns 0, which cannot be told apart from a stored
        /// value of 0. Cost grows with the list length on every call.
        /// </summary>
        public double GetWert(DateTime datum) {
            for (int i = 0; i < this.Daten.Count; i++) {
                if (this.Daten[i].Date == datum) {
                    return this.Daten[i].Wert;
                }
            }
            return 0;
        }

        /// <summary>
        /// Resets all seven numeric results to zero and empties the existing list in place, so any
        /// other holder of the same Daten reference also sees it empty; the display properties keep
        /// their values.
        /// </summary>
        public void Clear() {
            this.AnlageWert = 0.0;
            this.EndWert = 0.0;
            this.Effektivzins = 0.0;
            this.RelativerWertzuwachs = 0.0;
            this.Volatilitaet = 0.0;
            this.Gewinn = 0.0;
            this.SummeEinzahlungen = 0.0;
            this.Daten.Clear();
        }
    }

    /// <summary>
    /// One event marker on the chart: a title, a description, a date, a vertical position and four
    /// layout offsets that are not serialized.
    /// </summary>
    public sealed class DAXChartErgebnisseToolTip : ViewModelBase
    {
        /// <summary>
        /// The parameterless form is what the object initializer in DeepCopy uses; it leaves all
        /// strings null and all numbers at 0.
        /// </summary>
        public DAXChartErgebnisseToolTip() {
        }

        /// <summary>
        /// Sets everything except YPos, which stays 0 until assigned.
        /// </summary>
        public DAXChartErgebnisseToolTip(string titel, string beschreibung, DateTime datum, double offsetY, double offsetX, double offsetYOnline, double offsetXOnline) {
            this.Titel = titel;
            this.Beschreibung = beschreibung;
            this.Datum = datum;
            this.OffsetY = offsetY;
            this.OffsetX = offsetX;
            this.OffsetYOnline = offsetYOnline;
            this.OffsetXOnline = offsetXOnline;
        }

        public string Titel { get; set; }

        public string Beschreibung { get; set; }

        public DateTime Datum { get; set; }

        /// <summary>
        /// The four offsets are left out of JSON, while Titel, Beschreibung, Datum, YPos and the
        /// computed BeschreibungTTT are written.
        /// </summary>
        [JsonIgnore]
        public double OffsetY { get; set; }

        [JsonIgnore]
        public double OffsetX { get; set; }

        [JsonIgnore]
        public double OffsetYOnline { get; set; }

        [JsonIgnore]
        public double OffsetXOnline { get; set; }

        /// <summary>
        /// Serialized, unlike the offsets; neither constructor sets it, but DeepCopy copies it.
        /// </summary>
        public double YPos { get; set; }

        /// <summary>
        /// Rebuilt at each read by plain concatenation; a null Titel or Beschreibung becomes an
        /// empty string. With Titel "A" and Beschreibung "B" the result is a 700-pixel-wide div
        /// holding a bold "A" paragraph followed by a "B" paragraph.
        /// </summary>
        public string BeschreibungTTT {
            get
            {
                return "<div style='max-width:700px;'><p><b>" + this.Titel + "</b></p><p>" + this.Beschreibung + "</p></div>";
            }
        }

        /// <summary>
        /// Copies all eight settable properties into a new instance; the strings are shared, which
        /// needs no extra handling because C# strings cannot be changed in place.
        /// </summary>
        public DAXChartErgebnisseToolTip DeepCopy() {
            return new DAXChartErgebnisseToolTip {
                Titel = this.Titel,
                Beschreibung = this.Beschreibung,
                Datum = this.Datum,
                OffsetX = this.OffsetX,
                OffsetY = this.OffsetY,
                OffsetXOnline = this.OffsetXOnline,
                OffsetYOnline = this.OffsetYOnline,
                YPos = this.YPos
            };
        }
    }
}

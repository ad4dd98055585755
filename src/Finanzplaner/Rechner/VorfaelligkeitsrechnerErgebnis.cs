/*
 * Stores the results of the prepayment-penalty calculator as a bindable object: numeric results,
 * three lists of yearly rows, a summary text, a general error text and seven per-input error
 * texts, plus fixed German hint and disclaimer texts. Most setters store a value only when it
 * differs from the current one and then call OnPropertyChanged, inherited from ViewModelBase, with
 * the property's name. The constructor creates the three row lists, which Clear relies on. Clear
 * resets most results in place and leaves a few values untouched. The hint and disclaimer
 * properties are getter-only and return constant strings.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Carries data only: it has no calculation logic, and every value is written from outside
    /// through the public setters or Clear.
    /// </summary>
    public sealed class VorfaelligkeitsrechnerErgebnis : ViewModelBase
    {
        #region Constructor
        /// <summary>
        /// The lists are created eagerly because Clear calls Clear on each list directly, and a
        /// null list there would throw NullReferenceException. The lists are assigned through the
        /// setters, and the backing fields start null, so each assignment also calls
        /// OnPropertyChanged for Jahre, Jahre2 and Jahre3.
        /// </summary>
        public VorfaelligkeitsrechnerErgebnis()
        {
            Jahre = new List<VorfaelligkeitsrechnerBerechnungJahr>();
            Jahre2 = new List<VorfaelligkeitsrechnerBerechnungJahr>();
            Jahre3 = new List<VorfaelligkeitsrechnerBerechnungJahr>();
        }
        #endregion
        #region Publics
        /// <summary>
        /// This is the only int result. Re-assigning the same month count raises no notification,
        /// and Clear does not reset it.
        /// </summary>
        public int RestlaufzeitInMonaten
        {
            get { return _restlaufzeitInMonaten; }
            set
            {
                if (value != _restlaufzeitInMonaten)
                {
                    _restlaufzeitInMonaten = value;
                    OnPropertyChanged("RestlaufzeitInMonaten");
                }
            }
        }

        /// <summary>
        /// The backing field is _restschuldAmEndeDerZinsbindung, whose name differs from the
        /// property's. The string passed to OnPropertyChanged is always the property name, so
        /// renaming the property means changing that literal too.
        /// </summary>
        public double RestschuldAmEndeZinsbindung
        {
            get { return _restschuldAmEndeDerZinsbindung; }
            set
            {
                // With doubles, != is true whenever either side is NaN. Assigning NaN therefore
                // notifies on every set, even NaN over NaN. Because 0.0 and -0.0 compare equal,
                // replacing one with the other stores nothing and raises nothing.
                if (value != _restschuldAmEndeDerZinsbindung)
                {
                    _restschuldAmEndeDerZinsbindung = value;
                    OnPropertyChanged("RestschuldAmEndeZinsbindung");
                }
            }
        }

        public double RestschuldAmEndeZinsbindungNeu
        {
            get { return _restschuldAmEndeZinsbindungNeu; }
            set
            {
                if (value != _restschuldAmEndeZinsbindungNeu)
                {
                    _restschuldAmEndeZinsbindungNeu = value;
                    OnPropertyChanged("RestschuldAmEndeZinsbindungNeu");
                }
            }
        }

        /// <summary>
        /// This setter and RestschuldAbgezinst's store the value without an equality check and
        /// without calling OnPropertyChanged, so a new value is not announced. Clear leaves both as
        /// they are.
        /// </summary>
        public double SummeZinsschaden
        {
            get { return _summeZinsschaden; }
            set { _summeZinsschaden = value; }
        }
        public double RestschuldAbgezinst
        {
            get { return _restschuldAbgezinst; }
            set { _restschuldAbgezinst = value; }
        }
        public double Zinsschaden
        {
            get { return _zinsschaden; }
            set
            {
                if (value != _zinsschaden)
                {
                    _zinsschaden = value;
                    OnPropertyChanged("Zinsschaden");
                }
            }
        }

        public double Risikoersparnis
        {
            get { return _risikoersparnis; }
            set
            {
                if (value != _risikoersparnis)
                {
                    _risikoersparnis = value;
                    OnPropertyChanged("Risikoersparnis");
                }
            }
        }

        public double Margenerstattung
        {
            get { return _margenerstattung; }
            set
            {
                if (value != _margenerstattung)
                {
                    _margenerstattung = value;
                    OnPropertyChanged("Margenerstattung");
                }
            }
        }

        /// <summary>
        /// The backing field is spelled _erstattungVerwaltungkosten, but the notification string
        /// uses the property's own spelling, ErstattungVerwaltungskosten.
        /// </summary>
        public double ErstattungVerwaltungskosten
        {
            get { return _erstattungVerwaltungkosten; }
            set
            {
                if (value != _erstattungVerwaltungkosten)
                {
                    _erstattungVerwaltungkosten = value;
                    OnPropertyChanged("ErstattungVerwaltungskosten");
                }
            }
        }

        public double Bearbeitungsgebuehr
        {
            get { return _bearbeitungsgebuehr; }
            set
            {
                if (value != _bearbeitungsgebuehr)
                {
                    _bearbeitungsgebuehr = value;
                    OnPropertyChanged("Bearbeitungsgebuehr");
                }
            }
        }

        public double Vorfaelligkeitsentschaedigung
        {
            get { return _vorfaelligkeitsentschaedigung; }
            set
            {
                if (value != _vorfaelligkeitsentschaedigung)
                {
                    _vorfaelligkeitsentschaedigung = value;
                    OnPropertyChanged("Vorfaelligkeitsentschaedigung");
                }
            }
        }

        public double SummeZinsen
        {
            get { return _summeZinsen; }
            set
            {
                if (value != _summeZinsen)
                {
                    _summeZinsen = value;
                    OnPropertyChanged("SummeZinsen");
                }
            }
        }

        public double SummeZinsenNeu
        {
            get { return _summeZinsenNeu; }
            set
            {
                if (value != _summeZinsenNeu)
                {
                    _summeZinsenNeu = value;
                    OnPropertyChanged("SummeZinsenNeu");
                }
            }
        }

        public double Zinsvorteil
        {
            get { return _zinsvorteil; }
            set
            {
                if (value != _zinsvorteil)
                {
                    _zinsvorteil = value;
                    OnPropertyChanged("Zinsvorteil");
                }
            }
        }

        public double Saldo
        {
            get { return _saldo; }
            set
            {
                if (value != _saldo)
                {
                    _saldo = value;
                    OnPropertyChanged("Saldo");
                }
            }
        }

        /// <summary>
        /// For strings, != compares contents, so assigning an equal text held in a separate
        /// instance raises nothing. Going from null to string.Empty counts as a change and
        /// notifies.
        /// </summary>
        public string TextSollzinsNeu
        {
            get { return _textSollzinsNeu; }
            set
            {
                if (value != _textSollzinsNeu)
                {
                    _textSollzinsNeu = value;
                    OnPropertyChanged("TextSollzinsNeu");
                }
            }
        }

        /// <summary>
        /// This is a string, while SummeZinsenNeu is a double. Clear zeroes SummeZinsenNeu but
        /// resets neither this text nor TextSollzinsNeu.
        /// </summary>
        public string SummeZinszahlungenNeu
        {
            get { return _summeZinszahlungenNeu; }
            set
            {
                if (value != _summeZinszahlungenNeu)
                {
                    _summeZinszahlungenNeu = value;
                    OnPropertyChanged("SummeZinszahlungenNeu");
                }
            }
        }

        /// <summary>
        /// TP1 and TP2 each carry three sums: Annuiteat, Zinsen and Tilgung. Clear sets all six to
        /// 0 through their setters, so only the sums that were non-zero notify.
        /// </summary>
        public double TP1SummeAnnuiteat
        {
            get { return _tp1SummeAnnuiteat; }
            set
            {
                if (value != _tp1SummeAnnuiteat)
                {
                    _tp1SummeAnnuiteat = value;
                    OnPropertyChanged("TP1SummeAnnuiteat");
                }
            }
        }

        public double TP1SummeZinsen
        {
            get { return _tp1SummeZinsen; }
            set
            {
                if (value != _tp1SummeZinsen)
                {
                    _tp1SummeZinsen = value;
                    OnPropertyChanged("TP1SummeZinsen");
                }
            }
        }

        public double TP1SummeTilgung
        {
            get { return _tp1SummeTilgung; }
            set
            {
                if (value != _tp1SummeTilgung)
                {
                    _tp1SummeTilgung = value;
                    OnPropertyChanged("TP1SummeTilgung");
                }
            }
        }
        public double TP2SummeAnnuiteat
        {
            get { return _tp2SummeAnnuiteat; }
            set
            {
                if (value != _tp2SummeAnnuiteat)
                {
                    _tp2SummeAnnuiteat = value;
                    OnPropertyChanged("TP2SummeAnnuiteat");
                }
            }
        }

        public double TP2SummeZinsen
        {
            get { return _tp2SummeZinsen; }
            set
            {
                if (value != _tp2SummeZinsen)
                {
                    _tp2SummeZinsen = value;
                    OnPropertyChanged("TP2SummeZinsen");
                }
            }
        }

        public double TP2SummeTilgung
        {
            get { return _tp2SummeTilgung; }
            set
            {
                if (value != _tp2SummeTilgung)
                {
                    _tp2SummeTilgung = value;
                    OnPropertyChanged("TP2SummeTilgung");
                }
            }
        }

        /// <summary>
        /// Among the notifying setters, this is the only one with no equality check. It calls
        /// OnPropertyChanged on every assignment, even when the date is unchanged. The value starts
        /// as default(DateTime), and Clear does not reset it.
        /// </summary>
        public DateTime Datum_Ende_SollzinsbindungNeu
        {
            get { return _datum_Ende_SollzinsbindungNeu; }
            set
            {
                _datum_Ende_SollzinsbindungNeu = value;
                OnPropertyChanged("Datum_Ende_SollzinsbindungNeu");
            }
        }
        /// <summary>
        /// Each numeric result is set to 0, and Fazit and FehlerText to string.Empty, through their
        /// setters, so only values that actually change raise a notification. The three lists are
        /// emptied in place with List.Clear. The instances stay the same, so this class raises no
        /// Jahre, Jahre2 or Jahre3 notification here.
        /// </summary>
        public void Clear()
        {
            Zinsschaden = 0;
            Risikoersparnis = 0;
            Margenerstattung = 0;
            Bearbeitungsgebuehr = 0;
            ErstattungVerwaltungskosten = 0;
            Vorfaelligkeitsentschaedigung = 0;
            RestschuldAmEndeZinsbindung = 0;
            RestschuldAmEndeZinsbindungNeu = 0;
            SummeZinsen = 0;
            SummeZinsenNeu = 0;
            Zinsvorteil = 0;
            Saldo = 0;
            // Fazit and FehlerText start as null. The first Clear turns them into string.Empty,
            // and that change notifies.
            Fazit = string.Empty;
            // Clear does not touch the seven per-input texts, from FehlerRestschuld to
            // FehlerDatumErsterZinsabschluss. They keep whatever the last validation put there.
            FehlerText = string.Empty;
            // If any of the three lists has been replaced with null through its setter, Clear
            // throws NullReferenceException at this step, after the earlier results have already
            // been zeroed.
            Jahre.Clear();
            Jahre2.Clear();
            Jahre3.Clear();
            TP1SummeAnnuiteat = 0;
            TP1SummeTilgung = 0;
            TP1SummeZinsen = 0;
            TP2SummeAnnuiteat = 0;
            TP2SummeTilgung = 0;
            TP2SummeZinsen = 0;
        }
        #endregion
        #region Attribute
        /// <summary>
        /// These are the backing fields for the properties above. Numeric fields start at 0, these
        /// strings start at null, and the date starts at default(DateTime).
        /// </summary>
        int _restlaufzeitInMonaten;
        double _restschuldAmEndeZinsbindungNeu;
        double _summeZinsschaden;
        double _restschuldAbgezinst;
        double _restschuldAmEndeDerZinsbindung;
        double _zinsschaden;
        double _risikoersparnis;
        double _margenerstattung;
        double _erstattungVerwaltungkosten;
        double _bearbeitungsgebuehr;
        double _vorfaelligkeitsentschaedigung;
        double _summeZinsen;
        double _summeZinsenNeu;
        double _zinsvorteil;
        double _saldo;
        string _textSollzinsNeu;
        string _summeZinszahlungenNeu;
        double _tp1SummeAnnuiteat;
        double _tp1SummeZinsen;
        double _tp1SummeTilgung;
        double _tp2SummeAnnuiteat;
        double _tp2SummeZinsen;
        double _tp2SummeTilgung;
        DateTime _datum_Ende_SollzinsbindungNeu;
        /// <summary>
        /// The constructor fills these through the properties. Nothing else in this class replaces
        /// them, although the public setters allow it.
        /// </summary>
        private List<VorfaelligkeitsrechnerBerechnungJahr> _jahre;
        private List<VorfaelligkeitsrechnerBerechnungJahr> _jahre2;
        private List<VorfaelligkeitsrechnerBerechnungJahr> _jahre3;
        string _fazit;
        string _fehlerText;
        #endregion

        /// <summary>
        /// For a List, != compares references, so re-assigning the same list after changing its
        /// contents raises no notification, while a new list does. Null is accepted here, but a
        /// later Clear would then throw.
        /// </summary>
        public List<VorfaelligkeitsrechnerBerechnungJahr> Jahre
        {
            get { return _jahre; }
            set
            {
                if (value != _jahre)
                {
                    _jahre = value;
                    OnPropertyChanged("Jahre");
                }
            }
        }
        public List<VorfaelligkeitsrechnerBerechnungJahr> Jahre2
        {
            get { return _jahre2; }
            set
            {
                if (value != _jahre2)
                {
                    _jahre2 = value;
                    OnPropertyChanged("Jahre2");
                }
            }
        }
        public List<VorfaelligkeitsrechnerBerechnungJahr> Jahre3
        {
            get { return _jahre3; }
            set
            {
                if (value != _jahre3)
                {
                    _jahre3 = value;
                    OnPropertyChanged("Jahre3");
                }
            }
        }

        #region Hinweistexte
        /// <summary>
        /// Each hint returns the same fixed text on every call, with embedded \r\n line breaks. The
        /// property has no setter and never calls OnPropertyChanged.
        /// </summary>
        public string HinweisEndeSollzinsbindung
        {
            get { return "Tragen Sie hier das Ende der Sollzinsbindungsdauer ein. Es handelt sich hierbei um den Termin\r\nzu dem erstmalig die Vereinbarung gekündigt werden darf. Gem. § 489 I Nr 2 BGB kann nach Ablauf\r\nvon 10 Jahren das Darlehen mit einer Frist von 6 Monaten immer gekündigt werden."; }
        }
        public string HinweisSondertilgungen
        {
            get { return "Tragen Sie hier Sondertilgungen ein, die zwischen dem geplanten Termin der vorzeitigen\r\nAblösung und dem Ende der Sollzinsbindung liegen."; }
        }
        public string HinweisWiederanlageZins
        {
            get { return "Durch das vorzeitige Kündigen des Darlehens kann die Bank das nun vorzeitig zur Verfügung stehende\r\nGeld für den Rest der Laufzeit anlegen. Für die Anlage dieser Mittel haben die Banken eindeutige\r\nVorgaben (BGH Urteil vom 30. November 2004 (XI ZR 285/03). Der Wiederanlagezins, zu dem Ihr \r\nzurückgezahltes Darlehen wieder angelegt wird muss sich am Satz für Pfandbriefe orientieren -\r\nund darf nicht auf den (niedrigeren) Konditionen für Bundesanleihen, Pex- oder DGZF-Renditen\r\nbasieren. Weitere Informationen finden Sie in der Kapitalmarktstatistik der Deutschen Bundesbank."; }
        }
        public string HinweisVerwaltungskosten
        {
            get { return "Der Kreditgeber spart durch die vorzeitige Ablösung Aufwand für die Verwaltung des Darlehns.\r\nDiese Verwaltungskosten sollten Ihnen dem entsprechend erstattet werden.\r\nSie liegen bei ca. 100 € pro Jahr."; }
        }
        public string HinsweisDarlehensauszahlung
        {
            get { return "Tragen Sie hier das Datum der vollständigen Darlehensauszahlung ein. Wenn die Finanzierung\r\nbereits verlängert und eine neue Sollzinsbindung vereinbart wurde, tragen Sie bitte das \r\nDatum des Vertragsbeginns der verlängerten Finanzierung ein. Diese Angabe wird benötigt \r\num zu prüfen, ob bereits 10 Jahre vergangen sind und Ihnen das gesetzliche Sonder-\r\nkündigungsrecht zusteht, bei dem Sie mit einer Frist von 6 Monaten, auch ohne Zahlung\r\neiner Vorfälligkeitsentschädigung, Ihr Darlehen kündigen können."; }
        }
        public string HinweisBearbeitungsgebuehr
        {
            get { return "Für die Abwicklung der vorzeitigen Ablösung Ihres Darlehens erhebt Ihr Kreditgeber eine\r\neinmalige Bearbeitungsgebühr. Diese liegt im Branchendurchschnitt bei 75 bis 150 €.\r\nGeben Sie hier bitte die einmalige Bearbeitungsgebühr ein, die Ihre Bank für die vorzeitige\r\nTilgung von Ihnen verlangt. Sollten Sie keinen konkreten Wert von Ihrer Bank genannt bekommen\r\nhaben, rechnen Sie mit 100 €."; }
        }
        public string HinweisRisikoersparnis
        {
            get { return "Durch das vorzeitige Ablösen Ihres Darlehens erlischt für den Kreditgeber das damit verbundene Kredit-\r\nausfallrisiko. An den sich daraus ergebenden Kostenvorteilen (Risikoersparnis) werden Sie beteiligt.\r\nÜblich ist ein Abschlag von 0,05% bis 0,15% pro Jahr."; }
        }
        public string HinweisMargenerstattung
        {
            get { return "Der Zinssatz des Darlehens beinhaltet eine jährliche Gewinnmarge für den Kreditgeber. Bei der frühzeitigen\r\nDarlehensablösung wird Ihnen ein Teil zurückerstattet. Die Höhe der Erstattung ist nicht verbindlich\r\ngeregelt und liegt je nach Bank typischerweise zwischen 0,3% bis 0,8%."; }
        }
        public string HinweisRestschuld
        {
            get { return "Geben Sie hier bitte die Restschuld Ihres Darlehens ein, die nach Zahlung der aktuell noch fälligen\r\nRate besteht. Die Höhe dieser Restschuld können Sie dem Tilgungsplan Ihres laufenden\r\nDarlehensvertrages entnehmen."; }
        }
        #endregion

        public string Fazit
        {
            get { return _fazit; }
            set
            {
                if (value != _fazit)
                {
                    _fazit = value;
                    OnPropertyChanged("Fazit");
                }
            }
        }

        /// <summary>
        /// This general error text is separate from the seven per-input texts below. Clear resets
        /// this one but not those.
        /// </summary>
        public string FehlerText
        {
            get { return _fehlerText; }
            set
            {
                if (value != _fehlerText)
                {
                    _fehlerText = value;
                    OnPropertyChanged("FehlerText");
                }
            }
        }

        /// <summary>
        /// The per-input error texts start as string.Empty rather than null, so before any
        /// assignment a reader sees an empty string. Setting string.Empty again raises nothing.
        /// </summary>
        string _fehlerRestschuld = string.Empty;
        public string FehlerRestschuld
        {
            get { return _fehlerRestschuld; }
            set
            {
                // The comparison is written field-first here, unlike the other setters, but string
                // != is symmetric, so the result is the same.
                if (_fehlerRestschuld != value)
                {
                    _fehlerRestschuld = value;
                    OnPropertyChanged("FehlerRestschuld");
                }
            }
        }

        string _fehlerEndeDerSollzinsbindung = string.Empty;
        public string FehlerEndeDerSollzinsbindung
        {
            get { return _fehlerEndeDerSollzinsbindung; }
            set
            {
                if (_fehlerEndeDerSollzinsbindung != value)
                {
                    _fehlerEndeDerSollzinsbindung = value;
                    OnPropertyChanged("FehlerEndeDerSollzinsbindung");
                }
            }
        }
        string _fehlerSollzins = string.Empty;
        public string FehlerSollzins
        {
            get { return _fehlerSollzins; }
            set
            {
                if (_fehlerSollzins != value)
                {
                    _fehlerSollzins = value;
                    OnPropertyChanged("FehlerSollzins");
                }
            }
        }
        string _fehlerRate = string.Empty;
        public string FehlerRate
        {
            get { return _fehlerRate; }
            set
            {
                if (_fehlerRate != value)
                {
                    _fehlerRate = value;
                    OnPropertyChanged("FehlerRate");
                }
            }
        }
        string _fehlerTerminDerAbloesung = string.Empty;
        public string FehlerTerminDerAbloesung
        {
            get { return _fehlerTerminDerAbloesung; }
            set
            {
                if (_fehlerTerminDerAbloesung != value)
                {
                    _fehlerTerminDerAbloesung = value;
                    OnPropertyChanged("FehlerTerminDerAbloesung");
                }
            }
        }
        string _fehlerDatumErsteRatenzahlung = string.Empty;
        public string FehlerDatumErsteRatenzahlung
        {
            get { return _fehlerDatumErsteRatenzahlung; }
            set
            {
                if (_fehlerDatumErsteRatenzahlung != value)
                {
                    _fehlerDatumErsteRatenzahlung = value;
                    OnPropertyChanged("FehlerDatumErsteRatenzahlung");
                }
            }
        }
        string _fehlerDatumErsterZinsabschluss = string.Empty;
        public string FehlerDatumErsterZinsabschluss
        {
            get { return _fehlerDatumErsterZinsabschluss; }
            set
            {
                if (_fehlerDatumErsterZinsabschluss != value)
                {
                    _fehlerDatumErsterZinsabschluss = value;
                    OnPropertyChanged("FehlerDatumErsterZinsabschluss");
                }
            }
        }

        /// <summary>
        /// These fixed disclaimer texts are getter-only, like the hints. WichtigerHinweis2
        /// separates its paragraphs with \r\n\r\n.
        /// </summary>
        public string WichtigerHinweis
        {
            get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen.\r\nRendite- und Zinsangaben erfolgen nur zur Berechnung der modellhaften Angaben. Die Berechnungen erfolgen trotz grösster Sorgfalt ohne Gewähr."; }
        }

        public string WichtigerHinweis2
        {
            get { return "Die hier durchgeführte Berechnung der Vorfälligkeitsentschädigung (VFE) basiert auf der sogenannten Aktiv-Aktiv-Methode und dient als grobe Indikation für die Höhe der zu zahlenden Vorfälligkeitsentschädigung.\r\n\r\nBei der Aktiv-Aktiv-Methode entsteht zusätzlich zu dem Schaden aus der Zinsdifferenz (Zinsverschlechtungsschaden) ein so genannter Zinsmargenschaden. Dieser entsteht, weil dem Kreditinstitut für die vereinbarte Restlaufzeit der kalkulatorische Gewinn entgeht.\r\n\r\nBei der Berechnung sind zusätzlich zu den regelmäßigen Annuitäten Sondertilgungen, sowie ersparte Riskio- und Verwaltungskosten des Kreditgebers zu berücksichtigen.";
            }
        }
    }
}

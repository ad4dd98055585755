/*
 * Manages up to three parallel financial calculations that share one calculation type, tax and
 * cost switches and an anonymity flag. The number chosen in AnzahlBerechnungen decides how many of
 * them count as active. Berechnen runs all three calculations and then uses only the active ones
 * to pick the best variant and write the summary text in Ergebnis. It then builds a year-by-year
 * comparison table and a bar chart from their yearly end capital. The three backing fields are
 * created in the constructor and are dereferenced directly by several setters, so they must never
 * be null.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class Multitool : ViewModel.ViewModelBase
    {
        #region constructors
        /// <summary>
        /// Assigns through the public setters, so each assignment raises a change notification,
        /// because the backing fields start out null.
        /// </summary>
        public Multitool()
        {
            Ergebnis = new MultitoolErgebnis();
            Berechnung1 = new MultitoolBerechnung();
            Berechnung2 = new MultitoolBerechnung();
            Berechnung3 = new MultitoolBerechnung();
        }
        #endregion

        #region DeepCopy
        /// <summary>
        /// MemberwiseClone copies field values only, so the copy refers to the same three
        /// calculation objects and the same Ergebnis as this instance.
        /// </summary>
        public Multitool DeepCopy()
        {
            Multitool copy = (Multitool)this.MemberwiseClone();
            copy.ClearEventHandlers();
            // Both handler calls act on the copy only, after cloning, and never on this instance.
            copy.RemoveEventHandlers();
            return copy;
        }
        #endregion

        #region public properties
        public MultitoolErgebnis Ergebnis { get; set; }

        private bool _anonymous = false;
        /// <summary>
        /// This property has no XMLParser attribute and raises no change notification. The flag is
        /// passed on only when it changes, so a calculation assigned later does not get it until
        /// the value flips again.
        /// </summary>
        public bool Anonymous
        {
            get { return _anonymous; }
            set
            {
                if (_anonymous != value)
                {
                    _anonymous = value;
                    _BerechnungEins.Anonymous = value;
                    _BerechnungZwei.Anonymous = value;
                    _BerechnungDrei.Anonymous = value;
                }
            }
        }

        [XMLParser(0, 1, "")]
        public MultitoolBerechnung Berechnung1
        {
            get { return _BerechnungEins; }
            set
            {
                // Reference comparison, so assigning the same instance again raises no
                // notification. A null value would break the Anonymous, BerechnungsTyp,
                // SteuernBeruecksichtigen and KostenBeruecksichtigen setters, which dereference
                // the field.
                if (value != _BerechnungEins)
                {
                    _BerechnungEins = value;
                    OnPropertyChanged("Berechnung1");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public MultitoolBerechnung Berechnung2
        {
            get { return _BerechnungZwei; }
            set
            {
                if (value != _BerechnungZwei)
                {
                    _BerechnungZwei = value;
                    OnPropertyChanged("Berechnung2");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public MultitoolBerechnung Berechnung3
        {
            get { return _BerechnungDrei; }
            set
            {
                if (value != _BerechnungDrei)
                {
                    _BerechnungDrei = value;
                    OnPropertyChanged("Berechnung3");
                }
            }
        }

        private string _notizen = string.Empty;
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get
            {
                // While anonymous, readers get the masked text from StringHelper instead of the
                // stored notes.
                if (_anonymous)
                {
                    return Allgemein.StringHelper.GetAnonymousString(_notizen);
                }
                return _notizen;
            }
            set
            {
                // Writes are dropped while anonymous, so masked text written back through the
                // getter can never replace the stored notes.
                if ( _anonymous ) return;   // no change when anonymous

                if (value != _notizen)
                {
                    _notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        private eBerechnungsTypMultitool _berechnungsTyp;
        [XMLParser(0, 1, "")]
        public eBerechnungsTypMultitool BerechnungsTyp
        {
            get { return _berechnungsTyp; }
            set
            {
                // The type reaches the three calculations only when it changes. Setting the
                // current value again does not resync a calculation that was replaced or changed
                // on its own.
                if (value != _berechnungsTyp)
                {
                    _berechnungsTyp = value;
                    OnPropertyChanged("BerechnungsTyp");
                    // update alle berechnungen
                    _BerechnungEins.BerechnungsTyp = value;
                    _BerechnungZwei.BerechnungsTyp = value;
                    _BerechnungDrei.BerechnungsTyp = value;
                }
            }
        }

        private eAnzahl _anzahlBerechnungen = eAnzahl.Anzahl1;
        [XMLParser(0, 1, "")]
        public eAnzahl AnzahlBerechnungen
        {
            get { return _anzahlBerechnungen; }
            set
            {
                // This value is not passed to the calculations. Berechnen, ErstelleChartDaten and
                // ExportToExcel read it through AnzahlConverter.ToInt to decide which calculations
                // are active.
                if (value != _anzahlBerechnungen)
                {
                    _anzahlBerechnungen = value;
                    OnPropertyChanged("AnzahlBerechnungen");
                }
            }
        }

        private bool _steuernBeruecksichtigen = true;
        [XMLParser(0, 1, "")]
        public bool SteuernBeruecksichtigen
        {
            get { return _steuernBeruecksichtigen; }
            set
            {
                if (value != _steuernBeruecksichtigen)
                {
                    _steuernBeruecksichtigen = value;
                    OnPropertyChanged("SteuernBeruecksichtigen");
                }
                // Unlike BerechnungsTyp, the flag is pushed to all three calculations on every
                // set, even when nothing changed. Re-setting the same value therefore resyncs the
                // calculations, while the notification fires only on a real change.
                _BerechnungEins.SteuernBeruecksichtigen = value;
                _BerechnungZwei.SteuernBeruecksichtigen = value;
                _BerechnungDrei.SteuernBeruecksichtigen = value;
            }
        }

        private bool _kostenBeruecksichtigen = true;
        [XMLParser(0, 1, "")]
        public bool KostenBeruecksichtigen
        {
            get { return _kostenBeruecksichtigen; }
            set
            {
                if (value != _kostenBeruecksichtigen)
                {
                    _kostenBeruecksichtigen = value;
                    OnPropertyChanged("KostenBeruecksichtigen");
                }
                // This follows the same rule as SteuernBeruecksichtigen: the flag always goes to
                // all three calculations, and the notification fires only on a change.
                _BerechnungEins.KostenBeruecksichtigen = value;
                _BerechnungZwei.KostenBeruecksichtigen = value;
                _BerechnungDrei.KostenBeruecksichtigen = value;
            }
        }
        #endregion

        #region public methods

        //Berechnung 1 kopieren in Berechnung 2 und 3
        public void CloneBerechnung1()
        {
            // Berechnung1 is only read, so the order of the two copies does not matter.
            this.CopyBerechnungToOther(Berechnung1, Berechnung2);
            this.CopyBerechnungToOther(Berechnung1, Berechnung3);
        }

        //Berechnung 2 kopieren in Berechnung 1 und 3
        public void CloneBerechnung2()
        {
            // This is the same pattern as CloneBerechnung1, with Berechnung2 as the source.
            this.CopyBerechnungToOther(Berechnung2, Berechnung1);
            this.CopyBerechnungToOther(Berechnung2, Berechnung3);
        }

        //Berechnung 3 kopieren in Berechnung 1 und 2
        public void CloneBerechnung3()
        {
            // The source is only read, so copying to 2 before 1 gives the same result as the
            // reverse order.
            this.CopyBerechnungToOther(Berechnung3, Berechnung2);
            this.CopyBerechnungToOther(Berechnung3, Berechnung1);
        }

        /// <summary>
        /// Copies input values only. Beschreibung, Ergebnisse, CopyVisibility, Anonymous and the
        /// tax and cost flags of the target stay as they were, and its results stay stale until
        /// Berechnen runs again.
        /// </summary>
        private void CopyBerechnungToOther(MultitoolBerechnung from, MultitoolBerechnung to)
        {
            to.BerechnungsTyp = from.BerechnungsTyp;
            to.Anfangskapital = from.Anfangskapital;
            to.Restkapital = from.Restkapital;
            to.EndKapital = from.EndKapital;
            to.Sparrate = from.Sparrate;
            to.SparrateDynamik = from.SparrateDynamik;
            to.SparrateDynamikIntervall = from.SparrateDynamikIntervall;
            to.Kaufkraft = from.Kaufkraft;
            to.Rendite = from.Rendite;
            to.Zahlungsweise = from.Zahlungsweise;
            to.BerechnungsDauer = from.BerechnungsDauer;
            to.Einzahlungsdauer = from.Einzahlungsdauer;
            to.AbschlusskostenEuro = from.AbschlusskostenEuro;
            to.AbschkusskostenEuroDauer = from.AbschkusskostenEuroDauer;
            to.AbschkusskostenDauer = from.AbschkusskostenDauer;
            to.Abschlusskosten = from.Abschlusskosten;
            to.KostenAufAnfangskapital = from.KostenAufAnfangskapital;
            to.KostenAufSparrate = from.KostenAufSparrate;
            to.KostenAufGebildetesKapital = from.KostenAufGebildetesKapital;
            to.Fixkosten = from.Fixkosten;
            to.VerwaltungskostenAnfangskapital = from.VerwaltungskostenAnfangskapital;
            to.VerwaltungskostenSparrate = from.VerwaltungskostenSparrate;
            to.TER = from.TER;
            to.SonstigeKosten = from.SonstigeKosten;
            // Tax inputs are copied field by field, so the target keeps its own SteuerEingaben
            // object rather than sharing the source's.
            to.SteuerEingaben.Steuern = from.SteuerEingaben.Steuern;
            to.SteuerEingaben.Steueranteil = from.SteuerEingaben.Steueranteil;
            to.SteuerEingaben.Steuerbelastung = from.SteuerEingaben.Steuerbelastung;
            to.SteuerEingaben.Sparerfreibetrag = from.SteuerEingaben.Sparerfreibetrag;
            to.SteuerEingaben.AlterBeiRentenbeginn = from.SteuerEingaben.AlterBeiRentenbeginn;
            to.SteuerEingaben.Kirchensteuerpflichtig = from.SteuerEingaben.Kirchensteuerpflichtig;
            to.SteuerEingaben.Bundesland = from.SteuerEingaben.Bundesland;
            to.SteuerEingaben.Fondsart = from.SteuerEingaben.Fondsart;
            to.SteuerEingaben.Basiszins = from.SteuerEingaben.Basiszins;
        }

        /// <summary>
        /// Loads a three-variant sample but does not compute it; Berechnen must be called
        /// afterwards to get results.
        /// </summary>
        public void SetzeBeispiel()
        {
            // Reset runs first, so the sample values are applied to cleared calculations with the
            // count set back to 1.
            this.Reset();

            // If the type is already Ablaufleistung this setter does nothing, and the calculations
            // keep whatever type Clear left them with.
            this.BerechnungsTyp = eBerechnungsTypMultitool.Ablaufleistung;
            this.AnzahlBerechnungen = eAnzahl.Anzahl3;

            // The variants differ in return, 4, 5 and 6, and duration, 25, 25 and 30. Variant 2
            // adds Abgeltungssteuer with a tax share of 100 and an allowance of 901, and variant 3
            // adds costs of 3 on the savings rate.
            Berechnung1.Sparrate = 200;
            Berechnung1.Rendite = 4;
            Berechnung1.Einzahlungsdauer = new Alter(25);
            Berechnung1.BerechnungsDauer = new Alter(25);

            Berechnung2.Sparrate = 200;
            Berechnung2.Rendite = 5;
            Berechnung2.Einzahlungsdauer = new Alter(25);
            Berechnung2.BerechnungsDauer = new Alter(25);
            Berechnung2.SteuerEingaben.Steuern = eSteuerart.Abgeltungssteuer;
            Berechnung2.SteuerEingaben.Steueranteil = 100;
            Berechnung2.SteuerEingaben.Sparerfreibetrag = 901;

            Berechnung3.Sparrate = 200;
            Berechnung3.Rendite = 6;
            Berechnung3.Einzahlungsdauer = new Alter(30);
            Berechnung3.BerechnungsDauer = new Alter(30);
            Berechnung3.KostenAufSparrate = 3;
        }

        /// <summary>
        /// Clears all three calculations and sets the count back to one. Notizen, BerechnungsTyp,
        /// the flags and Ergebnis are not touched.
        /// </summary>
        public void Reset()
        {
            Berechnung1.Clear();
            Berechnung2.Clear();
            Berechnung3.Clear();
            this.AnzahlBerechnungen = eAnzahl.Anzahl1;
        }

        public void Berechnen()
        {
            // All three are computed even when fewer are active; the count is applied only
            // afterwards.
            Berechnung1.Berechnen();
            Berechnung2.Berechnen();
            Berechnung3.Berechnen();

            int anzahl = AnzahlConverter.ToInt(_anzahlBerechnungen);

            // The copy buttons only make sense when at least two variants are shown.
            if (anzahl > 1)
            {
                Berechnung1.CopyVisibility = eVisibility.Visible;
                Berechnung2.CopyVisibility = eVisibility.Visible;
                Berechnung3.CopyVisibility = eVisibility.Visible;
            }
            else
            {
                Berechnung1.CopyVisibility = eVisibility.Collapsed;
                Berechnung2.CopyVisibility = eVisibility.Collapsed;
                Berechnung3.CopyVisibility = eVisibility.Collapsed;
            }

            // With one variant there is nothing to compare. The summary is either the fixed note
            // for the return calculation or the hint text of Berechnung1.
            if (anzahl == 1)
            {
                if (_berechnungsTyp == eBerechnungsTypMultitool.Rendite)
                {
                    // rendite muss erreicht werden, um das endkapital zu erreichen
                    Ergebnis.Fazit = HinweisRenditeBerechnung;
                }
                else
                {
                    Ergebnis.Fazit = Berechnung1.Ergebnisse.HinweisText;
                }
            }
            else
            {
                // schauen welche berechnung das "beste" ergebnis liefert.
                int variante = 1;
                // Holds the chosen variant's description. It is shown in parentheses only when it
                // is not empty.
                string spekulativ = string.Empty;
                // By default the largest Ergebnis wins. With two variants the comparison is
                // strict, so a tie, for example 100 and 100, picks variant 2. Any count other than
                // 1, 2 or 3 skips both branches and leaves variant 1 with no description.
                if (anzahl == 2)
                {
                    if (Berechnung1.Ergebnisse.Ergebnis > Berechnung2.Ergebnisse.Ergebnis)
                    {
                        variante = 1;
                        spekulativ = Berechnung1.Beschreibung;
                    }
                    else
                    {
                        variante = 2;
                        spekulativ = Berechnung2.Beschreibung;
                    }
                }
                else if (anzahl == 3)
                {
                    // With three variants, ties go to the lowest number. For example, results 100,
                    // 150 and 150 pick variant 2, because 150 >= 100 and 150 >= 150.
                    if (Berechnung1.Ergebnisse.Ergebnis >= Berechnung2.Ergebnisse.Ergebnis && Berechnung1.Ergebnisse.Ergebnis >= Berechnung3.Ergebnisse.Ergebnis)
                    {
                        variante = 1;
                        spekulativ = Berechnung1.Beschreibung;
                    }
                    else if (Berechnung2.Ergebnisse.Ergebnis >= Berechnung1.Ergebnisse.Ergebnis && Berechnung2.Ergebnisse.Ergebnis >= Berechnung3.Ergebnisse.Ergebnis)
                    {
                        variante = 2;
                        spekulativ = Berechnung2.Beschreibung;
                    }
                    else
                    {
                        variante = 3;
                        spekulativ = Berechnung3.Beschreibung;
                    }
                }

                // falls Sparrate/Kapitalbedarf, dann das geringste ergebnis bestimmen
                if (_berechnungsTyp == eBerechnungsTypMultitool.Sparrate || _berechnungsTyp == eBerechnungsTypMultitool.Kapitalbedarf)
                {
                    // For savings rate and capital requirement a lower value is better, so this
                    // block overrides the maximum choice above with the minimum. The tie rules are
                    // the same: strict with two variants, so a tie picks 2, and lowest number
                    // first with three.
                    if (anzahl == 2)
                    {
                        if (Berechnung1.Ergebnisse.Ergebnis < Berechnung2.Ergebnisse.Ergebnis)
                        {
                            variante = 1;
                            spekulativ = Berechnung1.Beschreibung;
                        }
                        else
                        {
                            variante = 2;
                            spekulativ = Berechnung2.Beschreibung;
                        }
                    }
                    else if (anzahl == 3)
                    {
                        // Example: results 300, 250 and 250 pick variant 2, because 250 <= 300 and
                        // 250 <= 250.
                        if (Berechnung1.Ergebnisse.Ergebnis <= Berechnung2.Ergebnisse.Ergebnis && Berechnung1.Ergebnisse.Ergebnis <= Berechnung3.Ergebnisse.Ergebnis)
                        {
                            variante = 1;
                            spekulativ = Berechnung1.Beschreibung;
                        }
                        else if (Berechnung2.Ergebnisse.Ergebnis <= Berechnung1.Ergebnisse.Ergebnis && Berechnung2.Ergebnisse.Ergebnis <= Berechnung3.Ergebnisse.Ergebnis)
                        {
                            variante = 2;
                            spekulativ = Berechnung2.Beschreibung;
                        }
                        else
                        {
                            variante = 3;
                            spekulativ = Berechnung3.Beschreibung;
                        }
                    }
                }

                // For the return type the maximum choice stands. The summary starts with the
                // gross-return note and then says which variant needs the highest return.
                if (_berechnungsTyp == eBerechnungsTypMultitool.Rendite)
                {
                    // rendite muss erreicht werden, um das endkapital zu erreichen
                    Ergebnis.Fazit = HinweisRenditeBerechnung;
                    Ergebnis.Fazit += "Der Vergleich ergibt, das bei Variante " + variante.ToString();
                    // The description comes from Beschreibung directly, so an empty description
                    // adds no parentheses.
                    if (spekulativ.Length > 0)
                    {
                        Ergebnis.Fazit += " (" + spekulativ + ")";
                    }
                    Ergebnis.Fazit += " die höchste Anlagerendite erzielt werden muss, um die vorgegebene Ablaufleistung nach Kosten und/oder nach Steuern zu erwirtschaften.\r\n\r\nEs gelten die folgenden Annahmen: ";
                }
                else
                {
                    // This wording is used for every type other than Rendite. The chosen variant's
                    // hint text is added after the colon below.
                    Ergebnis.Fazit = "Der Vergleich ergibt, dass es sich bei Berechnung " + variante.ToString();
                    if (spekulativ.Length > 0)
                    {
                        Ergebnis.Fazit += " (" + spekulativ + ")";
                    }
                    Ergebnis.Fazit += " um die optimale Variante handelt. Es gelten die folgenden Annahmen: ";
                }
                // Adds the assumptions of the chosen variant only; the other variants' hint texts
                // do not appear in the summary.
                if (variante == 1)
                {
                    Ergebnis.Fazit += Berechnung1.Ergebnisse.HinweisText;
                }
                else if (variante == 2)
                {
                    Ergebnis.Fazit += Berechnung2.Ergebnisse.HinweisText;
                }
                else
                {
                    Ergebnis.Fazit += Berechnung3.Ergebnisse.HinweisText;
                }
            }

            // ergebnis text
            switch (_berechnungsTyp)
            {
                // A type not among these cases leaves the previous BerechnungsText in place.
                case eBerechnungsTypMultitool.Ablaufleistung:
                    Ergebnis.BerechnungsText = "Entwicklung eines Anlageplans";
                    break;
                case eBerechnungsTypMultitool.Einmalanlage:
                    Ergebnis.BerechnungsText = "Erforderliche Einmalanlage für ein vorgegebenes Kapital.";
                    break;
                case eBerechnungsTypMultitool.Rendite:
                    Ergebnis.BerechnungsText = "Ermittlung der benötigten Rendite bei Vorgabe von Einzahlung und Ablaufleistung";
                    break;
                case eBerechnungsTypMultitool.Sparrate:
                    Ergebnis.BerechnungsText = "Ermittlung einer Sparrate bei Vorgabe einer Ablaufleistung";
                    break;
                case eBerechnungsTypMultitool.Kapitalbedarf:
                    Ergebnis.BerechnungsText = "Wie hoch ist das erforderliche Verrentungskapital bei einer monatlichen Entnahme, wenn nach x Jahren das Restkapital noch x Euro betragen soll?";
                    break;
                case eBerechnungsTypMultitool.Kapitalentnahme:
                    Ergebnis.BerechnungsText = "Welcher Betrag kann regelmäßig entnommen werden, wenn das Restkapital am Ende des Entnahmezeitraums noch x Euro betragen soll?";
                    break;
                case eBerechnungsTypMultitool.Zinsentnahme:
                    Ergebnis.BerechnungsText = "Welcher Betrag kann regelmäßig entnommen werden ohne das Verrentungskapital zu verbrauchen?";
                    break;
                case eBerechnungsTypMultitool.Kapitalverlauf:
                    Ergebnis.BerechnungsText = "Kapitalverlauf in der Entnahmephase";
                    break;
                case eBerechnungsTypMultitool.Inflationsausgleich:
                    Ergebnis.BerechnungsText = "Kaufkrafterhalt unter Berücksichtigung der Inflation";
                    break;
                case eBerechnungsTypMultitool.Inflationsverlust:
                    Ergebnis.BerechnungsText = "Kaufkraftsverlust durch Inflation";
                    break;
            }

            // Visibility follows the count: one shows neither the comparison nor variants 2 and 3;
            // two shows variant 2; three shows both.
            if (anzahl == 1)
            {
                Ergebnis.ZeigeVergleich = eVisibility.Collapsed;
                Ergebnis.ZeigeBerechnungV2 = eVisibility.Collapsed;
                Ergebnis.ZeigeBerechnungV3 = eVisibility.Collapsed;
            }
            else
            {
                Ergebnis.ZeigeVergleich = eVisibility.Visible;
                if (anzahl == 2)
                {
                    Ergebnis.ZeigeBerechnungV2 = eVisibility.Visible;
                    Ergebnis.ZeigeBerechnungV3 = eVisibility.Collapsed;
                }
                else
                {
                    Ergebnis.ZeigeBerechnungV2 = eVisibility.Visible;
                    Ergebnis.ZeigeBerechnungV3 = eVisibility.Visible;
                }
            }

            // The inflation types never show the comparison, but the variant 2 and 3 flags set
            // above stay as they are.
            if(_berechnungsTyp== eBerechnungsTypMultitool.Inflationsausgleich || _berechnungsTyp == eBerechnungsTypMultitool.Inflationsverlust)
            {
                Ergebnis.ZeigeVergleich = eVisibility.Collapsed;
            }


            #region vergleich
            // The table is cleared even when it stays hidden, so rows from an earlier run with
            // more variants do not remain.
            Ergebnis.Vergleich.Clear();
            if (Ergebnis.ZeigeVergleich == eVisibility.Visible)
            {
                // The row count is the longest year list among the active variants only.
                int years = _BerechnungEins.Ergebnisse.Jahre.Count;
                if (anzahl > 1)
                {
                    if (_BerechnungZwei.Ergebnisse.Jahre.Count > years)
                    {
                        years = _BerechnungZwei.Ergebnisse.Jahre.Count;
                    }
                }
                if (anzahl > 2)
                {
                    if (_BerechnungDrei.Ergebnisse.Jahre.Count > years)
                    {
                        years = _BerechnungDrei.Ergebnisse.Jahre.Count;
                    }
                }
                // Rows are numbered from 1. A variant with fewer years leaves its value unset in
                // the extra rows; for example, with 10 and 12 years, rows 11 and 12 set only
                // Wert2.
                for (int i = 0; i < years; i++)
                {
                    MultitoolErgebnisVergleich vergleich = new MultitoolErgebnisVergleich();
                    vergleich.Jahr = i + 1;
                    if (i < _BerechnungEins.Ergebnisse.Jahre.Count)
                    {
                        vergleich.Wert1 = _BerechnungEins.Ergebnisse.Jahre[i].Kapital_Ende;
                    }
                    if (anzahl > 1)
                    {
                        if (i < _BerechnungZwei.Ergebnisse.Jahre.Count)
                        {
                            vergleich.Wert2 = _BerechnungZwei.Ergebnisse.Jahre[i].Kapital_Ende;
                        }
                    }
                    if (anzahl > 2)
                    {
                        if (i < _BerechnungDrei.Ergebnisse.Jahre.Count)
                        {
                            vergleich.Wert3 = _BerechnungDrei.Ergebnisse.Jahre[i].Kapital_Ende;
                        }
                    }
                    Ergebnis.Vergleich.Add(vergleich);
                }
            }
            #endregion vergleich

            this.ErstelleChartDaten();
        }

        /// <summary>
        /// Builds the chart from the current Ergebnisse without recomputing them, so it reflects
        /// the last Berechnen run.
        /// </summary>
        public void ErstelleChartDaten()
        {
            BarChartDescription cd = new Finanzplaner.Allgemein.Charts.BarChartDescription();
            // Unlike the comparison table, the axis length uses all three variants, active or not,
            // so a longer inactive variant still adds labels.
            int years = Berechnung1.Ergebnisse.Jahre.Count;
            if (Berechnung2.Ergebnisse.Jahre.Count > years)
            {
                years = Berechnung2.Ergebnisse.Jahre.Count;
            }
            if (Berechnung3.Ergebnisse.Jahre.Count > years)
            {
                years = Berechnung3.Ergebnisse.Jahre.Count;
            }
            // Series are labelled with the variant's description or the default name "Berechnung
            // n", and always use green, blue and red for variants 1, 2 and 3.
            BarSequence bs1 = new BarSequence(GetBeschreibung(Berechnung1, "Berechnung 1"), BarSequence.eBarSequenceOnlineColor.green);
            BarSequence bs2 = new BarSequence(GetBeschreibung(Berechnung2, "Berechnung 2"), BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence bs3 = new BarSequence(GetBeschreibung(Berechnung3, "Berechnung 3"), BarSequence.eBarSequenceOnlineColor.red);
            XAxisTextSequence labels = new Finanzplaner.Allgemein.Charts.XAxisTextSequence();

            for (int i = 0; i < years; i++)
            {
                // GetKapital returns 0 past a variant's last year, so every series gets one value
                // per label.
                bs1.Add(GetKapital(Berechnung1, i));
                bs2.Add(GetKapital(Berechnung2, i));
                bs3.Add(GetKapital(Berechnung3, i));
                labels.Add((i + 1).ToString());
            }

            // All three series are filled, but only the active ones are added to the chart.
            int anzahl = AnzahlConverter.ToInt(_anzahlBerechnungen);

            cd.Add(bs1);
            if (anzahl > 1)
            {
                cd.Add(bs2);
            }
            if (anzahl > 2)
            {
                cd.Add(bs3);
            }
            cd.Add(labels);
            // These two calls run only after every series and the label row have been added.
            cd.RemoveEmptyStuff();
            cd.CalculateVerticalValuesList();
            Ergebnis.ChartVergleich = cd;
        }

        #region Hinweise
        /// <summary>
        /// Ends with two line breaks, so the comparison sentence added after it in Berechnen starts
        /// a new paragraph.
        /// </summary>
        private string HinweisRenditeBerechnung
        {
            get
            {
                return "Sofern in der Renditeberechnung Kosten der Anlage und/oder Steuern berücksichtigt sind, handelt es sich bei der errechneten Rendite um die Bruttorendite, die diese Anlage vor Steuern und /oder vor Kosten erwirtschaften muss, um die zuvor eingegebene Ablaufleistung nach Kosten und /oder nach Steuern zu erwirtschaften.\r\n\r\n";
            }
        }
        /// <summary>
        /// Returns a fixed disclaimer, with one line break before the line that states how
        /// interest, withdrawals and payments are timed.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.\r\nAnnahme: Aufzinsung gem. Zahlweise nachschüssig, Entnahmen / Einzahlungen gem. Zahlweise vorschüssig.";
            }
        }
        #endregion

        /// <summary>
        /// Writes one table per active variant, always named "Berechnung n" rather than by
        /// description. It does not recompute, so it exports the last results.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            int anzahl = AnzahlConverter.ToInt(_anzahlBerechnungen);
            List<FipoDataTable> dts = new List<FipoDataTable>();
            dts.Add(Berechnung1.Ergebnisse.GetDataTable("Berechnung 1"));
            if (anzahl > 1)
            {
                dts.Add(Berechnung2.Ergebnisse.GetDataTable("Berechnung 2"));
            }
            if (anzahl > 2)
            {
                dts.Add(Berechnung3.Ergebnisse.GetDataTable("Berechnung 3"));
            }
            ExcelHelper.ExportDataTableToWorksheet(dts, filename);
        }
        #endregion public methods

        #region static methods
        /// <summary>
        /// Falls back to the given default when the description is null or empty.
        /// </summary>
        internal static string GetBeschreibung(MultitoolBerechnung mb, string def)
        {
            if (!string.IsNullOrEmpty(mb.Beschreibung))
            {
                return mb.Beschreibung;
            }
            return def;
        }

        /// <summary>
        /// Returns the variant's end capital for year index i, or 0 when i is past its last year.
        /// </summary>
        internal static double GetKapital(MultitoolBerechnung mb, int i)
        {
            if (i < mb.Ergebnisse.Jahre.Count)
            {
                return mb.Ergebnisse.Jahre[i].Kapital_Ende;
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// These are set in the constructor and replaced only through the Berechnung1 to
        /// Berechnung3 setters. Several members use them directly instead of the properties.
        /// </summary>
        private MultitoolBerechnung _BerechnungEins;
        private MultitoolBerechnung _BerechnungZwei;
        private MultitoolBerechnung _BerechnungDrei;
    }
}

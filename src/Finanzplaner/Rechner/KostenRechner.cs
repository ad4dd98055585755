using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The cost calculator: three calculations (Berechnung1..3), each with its own inputs, compared
    /// side by side, plus the notes of the case. It is saved under
    /// /Finanzplaner/Einzelrechner/KostenRechner.
    /// </summary>
    public sealed class KostenRechner : ViewModel.ViewModelBase
    {
        #region constructors
        /// <summary>
        /// All three calculations are created here, because Anonymous, Clear and the Clone methods
        /// use the backing fields without a null check.
        /// </summary>
        public KostenRechner()
        {
            Ergebnisse = new KostenRechnerErgebnisse();
            _berechnungEins = new KostenRechnerBerechnung();
            _berechnungZwei = new KostenRechnerBerechnung();
            _berechnungDrei = new KostenRechnerBerechnung();
        }
        #endregion

        #region public properties
        public KostenRechnerErgebnisse Ergebnisse { get; set; }

        private bool _anonymous = false;
        /// <summary>
        /// The flag is passed to the three calculations only when it actually changes. No change
        /// notification is raised for it.
        /// </summary>
        public bool Anonymous
        {
            get { return _anonymous; }
            set
            {
                if (_anonymous != value)
                {
                    _anonymous = value;
                    _berechnungEins.Anonymous = value;
                    _berechnungZwei.Anonymous = value;
                    _berechnungDrei.Anonymous = value;
                }
            }
        }

        [XMLParser(0, 1, "")]
        public KostenRechnerBerechnung Berechnung1
        {
            get { return _berechnungEins; }
            set
            {
                if (value != _berechnungEins)
                {
                    _berechnungEins = value;
                    OnPropertyChanged("Berechnung1");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public KostenRechnerBerechnung Berechnung2
        {
            get { return _berechnungZwei; }
            set
            {
                if (value != _berechnungZwei)
                {
                    _berechnungZwei = value;
                    OnPropertyChanged("Berechnung2");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public KostenRechnerBerechnung Berechnung3
        {
            get { return _berechnungDrei; }
            set
            {
                if (value != _berechnungDrei)
                {
                    _berechnungDrei = value;
                    OnPropertyChanged("Berechnung3");
                }
            }
        }

        private string _notizen = string.Empty;
        /// <summary>
        /// While Anonymous is set, reads return a masked form of the note and writes are ignored,
        /// so masked text bound back from the view cannot overwrite the stored note.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get
            {
                if (_anonymous)
                {
                    return StringHelper.GetAnonymousString(_notizen);
                }
                return _notizen;
            }
            set
            {
                if (_anonymous) return;

                if (value != _notizen)
                {
                    _notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }
        #endregion

        #region public methods

        //Berechnung 1 kopieren in Berechnung 2 und 3
        public void CloneBerechnung1()
        {
            CopyBerechnungToOther(_berechnungEins, _berechnungZwei);
            CopyBerechnungToOther(_berechnungEins, _berechnungDrei);
        }

        //Berechnung 2 kopieren in Berechnung 1 und 3
        public void CloneBerechnung2()
        {
            CopyBerechnungToOther(_berechnungZwei, _berechnungEins);
            CopyBerechnungToOther(_berechnungZwei, _berechnungDrei);
        }

        //Berechnung 3 kopieren in Berechnung 1 und 2
        public void CloneBerechnung3()
        {
            CopyBerechnungToOther(_berechnungDrei, _berechnungZwei);
            CopyBerechnungToOther(_berechnungDrei, _berechnungEins);
        }

        /// <summary>
        /// Calculates the three calculations and builds the comparison: the yearly table with its
        /// totals, the bar chart of payments, costs, taxes and payout, the course of the capital
        /// of each calculation and the Fazit. A calculation without a term is left out.
        /// </summary>
        public void Berechnen()
        {
            KostenRechnerErgebnisse r = new KostenRechnerErgebnisse();
            KostenRechnerBerechnung[] berechnungen = { _berechnungEins, _berechnungZwei, _berechnungDrei };
            var gerechnet = new List<KeyValuePair<string, KostenRechnerBerechnungErgebnisse>>();
            for (int i = 0; i < berechnungen.Length; i++)
            {
                berechnungen[i].Berechnen(r, i + 1);
                if (berechnungen[i].Ergebnisse.Zahlungen.Count > 0)
                {
                    string name = string.IsNullOrEmpty(berechnungen[i].Eingaben.Bezeichnung) ? "Berechnung " + (i + 1) : berechnungen[i].Eingaben.Bezeichnung;
                    gerechnet.Add(new KeyValuePair<string, KostenRechnerBerechnungErgebnisse>(name, berechnungen[i].Ergebnisse));
                }
            }
            r.Anzahl = gerechnet.Count;

            BarChartDescription vergleich = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence einzahlungen = new BarSequence("Einzahlungen", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence kosten = new BarSequence("Kosten", BarSequence.eBarSequenceOnlineColor.orange);
            BarSequence steuern = new BarSequence("Steuern", BarSequence.eBarSequenceOnlineColor.red);
            BarSequence auszahlung = new BarSequence("Auszahlung nach Steuern", BarSequence.eBarSequenceOnlineColor.green);
            BarChartDescription verlauf = new BarChartDescription();
            XAxisTextSequence jahre = new XAxisTextSequence();
            FinanzplanerWPF.Common.Hilfsklassen.fpColor[] farben = { FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue, FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green, FinanzplanerWPF.Common.Hilfsklassen.fpColors.Orange };
            string fazit = string.Empty;
            string beste = null;
            double besteAuszahlung = double.MinValue;
            for (int i = 0; i < gerechnet.Count; i++)
            {
                KostenRechnerBerechnungErgebnisse e = gerechnet[i].Value;
                achse.Add(gerechnet[i].Key);
                einzahlungen.Add(Math.Round(e.Einzahlungen));
                kosten.Add(Math.Round(e.Kosten));
                steuern.Add(Math.Round(e.Steuern));
                auszahlung.Add(Math.Round(e.Auszahlung));

                LineSequence linie = new LineSequence(gerechnet[i].Key, farben[i]);
                for (int m = 11; m < e.Zahlungen.Count; m += 12)
                {
                    linie.Add(Math.Round(e.Zahlungen[m].Kapital));
                }
                verlauf.Add(linie);

                fazit += gerechnet[i].Key + ": Auszahlung nach Steuern " + e.Auszahlung.toEuroString() + ", Kosten " + e.Kosten.toEuroString()
                    + ", Effektivkosten " + e.Effektivkosten.ToString("0.00") + " %-Punkte.\r\n";
                if (e.Auszahlung > besteAuszahlung)
                {
                    besteAuszahlung = e.Auszahlung;
                    beste = gerechnet[i].Key;
                }
            }
            int anzahlJahre = 0;
            foreach (KeyValuePair<string, KostenRechnerBerechnungErgebnisse> g in gerechnet)
            {
                anzahlJahre = Math.Max(anzahlJahre, g.Value.Zahlungen.Count / 12);
            }
            for (int j = 1; j <= anzahlJahre; j++)
            {
                jahre.Add(j.ToString());
            }

            vergleich.Add(achse);
            vergleich.Add(einzahlungen);
            vergleich.Add(kosten);
            vergleich.Add(steuern);
            vergleich.Add(auszahlung);
            vergleich.RemoveEmptyStuff();
            vergleich.CalculateVerticalValuesList();
            vergleich.Headline = new ChartHeadline("Vergleich der Berechnungen");
            verlauf.Add(jahre);
            verlauf.RemoveEmptyStuff();
            verlauf.CalculateVerticalValuesList();
            verlauf.Headline = new ChartHeadline("Verlauf des Kapitals");
            r.ChartVergleich = vergleich;
            r.ChartVerlauf = verlauf;
            r.Fazit = gerechnet.Count == 0
                ? "Bitte erfassen Sie für mindestens eine Berechnung die Laufzeit und die Einzahlungen."
                : fazit + (gerechnet.Count > 1 ? "Die höchste Auszahlung nach Steuern ergibt " + beste + "." : string.Empty);
            Ergebnisse = r;
        }

        /// <summary>
        /// Clears the inputs of all three calculations. Notizen and the names stay.
        /// </summary>
        public void Clear()
        {
            _berechnungEins.Clear();
            _berechnungZwei.Clear();
            _berechnungDrei.Clear();
        }

        /// <summary>
        /// Clear comes first, so entries from an earlier session do not mix into the example. The
        /// three variants compare a unit-linked policy, a fund savings plan and a fee-based
        /// investment on the same contract.
        /// </summary>
        public void SetzeBeispiel()
        {
            Clear();

            _berechnungEins.Eingaben.Bezeichnung = "Fondspolice";
            _berechnungEins.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Abschlusskosten", eKostenArt.AbschlusskostenInProzent, 2.5));
            _berechnungEins.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Verwaltungskosten", eKostenArt.VerwaltungskostenAufSparrate, 5));
            _berechnungEins.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Kosten vom Guthaben", eKostenArt.GammaKosten, 0.5));
            _berechnungEins.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Fondskosten", eKostenArt.TER, 1.2));

            _berechnungZwei.Eingaben.Bezeichnung = "Fondssparplan";
            _berechnungZwei.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Ausgabeaufschlag", eKostenArt.AusgabeaufschlagSparrate, 5));
            _berechnungZwei.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Fondskosten", eKostenArt.TER, 1.5));
            _berechnungZwei.Eingaben.SteuerEingaben.Steuern = eSteuerart.Abgeltungssteuer;
            _berechnungZwei.Eingaben.SteuerEingaben.Steueranteil = 100;

            // The same contract in all three: 100 € a month over 30 years at 6 % before costs.
            foreach (KostenRechnerBerechnung b in new[] { _berechnungEins, _berechnungZwei, _berechnungDrei })
            {
                b.Eingaben.Sparrate = 100;
                b.Eingaben.Laufzeit = 30;
                b.Eingaben.Rendite = 6;
            }

            _berechnungDrei.Eingaben.Bezeichnung = "Honoraranlage";
            _berechnungDrei.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Honorar", eKostenArt.HonorarInProzentExtern, 1));
            _berechnungDrei.Eingaben.KostenStruktur.Kosten.Add(NeuerKosteneintrag("Fondskosten", eKostenArt.TER, 0.3));
        }

        /// <summary>
        /// The yearly comparison table as a worksheet: the three calculations' names, a header
        /// row, one row per year (deposits, interest, costs and taxes of calculations 1, 2 and 3)
        /// and the totals row, all written as formatted strings.
        /// </summary>
        public byte[] ExportToExcel()
        {
            FipoDataTable tabelle = new FipoDataTable() { TableName = "Kosten-Rechner" };
            for (int i = 0; i < 13; i++)
                tabelle.Columns.Add(new string[] { "" });
            tabelle.Rows.Add(new string[] { "", _berechnungEins.Eingaben.Bezeichnung, "", "", "", _berechnungZwei.Eingaben.Bezeichnung, "", "", "", _berechnungDrei.Eingaben.Bezeichnung, "", "", "" });
            tabelle.Rows.Add(new string[] { "Jahr", "Einzahlung", "Zinsen", "Kosten", "Steuern", "Einzahlung", "Zinsen", "Kosten", "Steuern", "Einzahlung", "Zinsen", "Kosten", "Steuern" });
            for (int i = 0; i < Ergebnisse.Jahre.Count; i++)
                tabelle.Rows.Add(Zeile((i + 1).ToString(), Ergebnisse.Jahre[i]));
            tabelle.Rows.Add(Zeile("Σ", Ergebnisse.JahreSumme));
            return ExcelHelper.ExportDataTableToWorksheet(tabelle);
        }

        public KostenRechner DeepCopy()
        {
            KostenRechner copy = (KostenRechner)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._berechnungEins = _berechnungEins.DeepCopy();
            copy._berechnungZwei = _berechnungZwei.DeepCopy();
            copy._berechnungDrei = _berechnungDrei.DeepCopy();
            return copy;
        }
        #endregion public methods

        #region private methods
        private static string[] Zeile(string jahr, KostenRechnerErgebnisseJahr j)
        {
            return new string[]
            {
                jahr,
                j.Einzahlung1.toEuroString(), j.Zinsen1.toEuroString(), j.Kosten1.toEuroString(), j.Steuern1.toEuroString(),
                j.Einzahlung2.toEuroString(), j.Zinsen2.toEuroString(), j.Kosten2.toEuroString(), j.Steuern2.toEuroString(),
                j.Einzahlung3.toEuroString(), j.Zinsen3.toEuroString(), j.Kosten3.toEuroString(), j.Steuern3.toEuroString()
            };
        }

        /// <summary>
        /// Copies the inputs only; the target keeps its own name. The contract figures and the tax inputs are written member
        /// by member and the entry lists are refilled in place with copies of every entry, so the
        /// target keeps its own objects and whoever observes its lists sees the change.
        /// </summary>
        private static void CopyBerechnungToOther(KostenRechnerBerechnung from, KostenRechnerBerechnung to)
        {
            to.Eingaben.Einmalanlage = from.Eingaben.Einmalanlage;
            to.Eingaben.Sparrate = from.Eingaben.Sparrate;
            to.Eingaben.Dynamik = from.Eingaben.Dynamik;
            to.Eingaben.Laufzeit = from.Eingaben.Laufzeit;
            to.Eingaben.Rendite = from.Eingaben.Rendite;
            TabellenRechner.SteuerEingaben von = from.Eingaben.SteuerEingaben;
            TabellenRechner.SteuerEingaben nach = to.Eingaben.SteuerEingaben;
            nach.Steuern = von.Steuern;
            nach.Steueranteil = von.Steueranteil;
            nach.Steuerbelastung = von.Steuerbelastung;
            nach.Sparerfreibetrag = von.Sparerfreibetrag;
            nach.AlterBeiRentenbeginn = von.AlterBeiRentenbeginn;
            nach.Kirchensteuerpflichtig = von.Kirchensteuerpflichtig;
            nach.Bundesland = von.Bundesland;
            nach.Fondsart = von.Fondsart;
            nach.Basiszins = von.Basiszins;
            KopiereEintraege(from.Eingaben.KostenStruktur, to.Eingaben.KostenStruktur);
            KopiereEintraege(from.Eingaben.BonusZahlungen, to.Eingaben.BonusZahlungen);
        }

        private static void KopiereEintraege(KostenRechnerEingabenKostenstruktur von, KostenRechnerEingabenKostenstruktur nach)
        {
            nach.Beschreibung = von.Beschreibung;
            nach.Kosten.Clear();
            foreach (KostenRechnerEingabenKosteneintrag eintrag in von.Kosten)
            {
                nach.Kosten.Add(eintrag.DeepCopy());
            }
        }

        /// <summary>
        /// Kostenart is set before the amount, because its setter zeroes an amount its kind does
        /// not take.
        /// </summary>
        private static KostenRechnerEingabenKosteneintrag NeuerKosteneintrag(string beschreibung, eKostenArt art, double prozent)
        {
            KostenRechnerEingabenKosteneintrag eintrag = new KostenRechnerEingabenKosteneintrag();
            eintrag.Beschreibung = beschreibung;
            eintrag.Kostenart = art;
            eintrag.BetragProzent = prozent;
            return eintrag;
        }
        #endregion

        private KostenRechnerBerechnung _berechnungEins;
        private KostenRechnerBerechnung _berechnungZwei;
        private KostenRechnerBerechnung _berechnungDrei;
    }
}

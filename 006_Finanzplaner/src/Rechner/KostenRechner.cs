using Finanzplaner.Allgemein;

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
        /// investment.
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
        /// Copies the inputs only; the target keeps its own name. The tax inputs are written member
        /// by member and the entry lists are refilled in place with copies of every entry, so the
        /// target keeps its own objects and whoever observes its lists sees the change.
        /// </summary>
        private static void CopyBerechnungToOther(KostenRechnerBerechnung from, KostenRechnerBerechnung to)
        {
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

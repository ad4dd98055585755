/*
 * Holds one scenario's result: summary sums, yield, a tax-rule text and two lists of
 * KapitalKontoZahlung, _zahlungen and _zahlungenZins. ExportTable turns _zahlungen into a text
 * table. CopyToKapitalkonto builds capital-account calculator input from one of the lists,
 * preferring _zahlungenZins when it has entries. DeepCopy gives the copy its own lists through
 * FpList.DeepCopy, and Clear empties both.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class LVCheckErgebnisseDetails : ViewModelBase, IDeepCopy<LVCheckErgebnisseDetails>
    {
        string _Beschreibung;

        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                _Beschreibung = value;
            }
        }

        double _SummeAusgaben = 0;

        public double SummeAusgaben
        {
            get
            {
                return _SummeAusgaben;
            }
            set
            {
                _SummeAusgaben = value;
            }
        }

        double _SummeEinnahmen = 0;

        public double SummeEinnahmen
        {
            get
            {
                return _SummeEinnahmen;
            }
            set
            {
                _SummeEinnahmen = value;
            }
        }

        double _Ueberschuss = 0;

        public double Ueberschuss
        {
            get
            {
                return _Ueberschuss;
            }
            set
            {
                _Ueberschuss = value;
            }
        }

        double _SummeEinnahmenNetto = 0;
        public double SummeEinnahmenNetto
        {
            get
            {
                return _SummeEinnahmenNetto;
            }
            set
            {
                _SummeEinnahmenNetto = value;
            }
        }

        double _Rendite = 0;

        public double Rendite
        {
            get
            {
                return _Rendite;
            }
            set
            {
                _Rendite = value;
            }
        }

        string _Steuervorschrift;

        public string Steuervorschrift
        {
            get
            {
                return _Steuervorschrift;
            }
            set
            {
                _Steuervorschrift = value;
            }
        }

        /// <summary>
        /// Public fields read directly by ExportTable and CopyToKapitalkonto; _zahlungenZins takes
        /// precedence in CopyToKapitalkonto whenever it is non-empty.
        /// </summary>
        public FpList<KapitalKontoZahlung> _zahlungen = new FpList<KapitalKontoZahlung>();
        public FpList<KapitalKontoZahlung> _zahlungenZins = new FpList<KapitalKontoZahlung>();

        /// <summary>
        /// MemberwiseClone copies the numbers and strings; the two list fields are then replaced by
        /// the results of their DeepCopy, so the copy does not hold the original's list objects.
        /// </summary>
        public LVCheckErgebnisseDetails DeepCopy()
        {
            var ne = this.MemberwiseClone() as LVCheckErgebnisseDetails;
            ne.ClearEventHandlers();

            ne._zahlungen = _zahlungen.DeepCopy();
            ne._zahlungenZins = _zahlungenZins.DeepCopy();

            ne.RemoveEventHandlers();
            return ne;
        }

        /// <summary>
        /// Cuts the table name to at most 30 characters; a null name throws at name.Length. The
        /// first row holds the column headings, followed by one row per entry of _zahlungen in list
        /// order, with Tage shown without decimals. _zahlungenZins is not exported.
        /// </summary>
        public FipoDataTable ExportTable(string name)
        {
            if (name.Length > 30)
            {
                name = name.Substring(0, 30);
            }

            FipoDataTable tab = new FipoDataTable();
            tab.TableName = name;

            tab.Rows.Add(new string[]{
                "Nummer",
                "Datum",
                "Bemerkung",
                "Tage",
                "Betrag",
                "Kapital"});

            foreach (var item in _zahlungen)
            {
                tab.Rows.Add(new string[]{
                    item.Nummer.ToString(),
                    item.Datum.ToString(),
                    item.Bemerkung,
                    item.Tage.ToString("0"),
                    item.Betrag.toEuroString(),
                    item.Kapital.toEuroString()
                });
            }

            return tab;
        }

        /// <summary>
        /// Resets the sums, the yield and both lists; SummeEinnahmenNetto and Steuervorschrift keep
        /// their values.
        /// </summary>
        public void Clear()
        {
            Beschreibung = string.Empty;
            SummeAusgaben = 0;
            SummeEinnahmen = 0;
            Ueberschuss = 0;
            Rendite = 0;

            _zahlungen.Clear();
            _zahlungenZins.Clear();
        }

        public KostenRechner CopyToKostenRechner()
        {
            KostenRechner ret = new KostenRechner();
            ret.Berechnung1.Eingaben.Clear();
            return ret;
        }

        /// <summary>
        /// Builds input in effective-interest mode with the EU_3042_365 interest method, after
        /// removing any positions the new object already holds.
        /// </summary>
        public KapitalKontoRechnerEingaben CopyToKapitalkonto()
        {
            var ret = new KapitalKontoRechnerEingaben();
            ret.Berechnungsmodus = eKapitalkontoBerechnungsmodus.Effektivzins;
            ret.Zinsmethode = eZinsmethode.EU_3042_365;

            ret.Zahlungspositionen.Clear();

            ZahlungsPlan zahlungsplan = new ZahlungsPlan();

            // Entries of _zahlungenZins are copied one to one as one-off positions with their sign
            // kept and no growth. The date becomes a DateTime at midnight of the same day.
            if (_zahlungenZins.Count > 0)
            {
                foreach (var item in _zahlungenZins)
                {
                    ret.Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition()
                    {
                        Beschreibung = item.Bemerkung,
                        Betrag = item.Betrag,
                        Zahlungsbeginn = new DateTime(item.Datum.Year, item.Datum.Month, item.Datum.Day),
                        Zahlungsweise = eZahlungsweise.Einmal,
                        Dynamik = 0,
                    });
                }
            }
            else
            {
                // Otherwise each non-zero entry of _zahlungen goes through a ZahlungsPlan, with
                // the sign turned into the payment type and the magnitude into the value: −250
                // becomes an Auszahlung of 250, and 300 an Einzahlung of 300. Zero amounts are
                // skipped.
                foreach (var item in _zahlungen)
                {
                    // NOTE: ZahlungsPlan ist immer positiv, tritt eine negative Zahlung auf wird der Zeitstrahl falsch berechnet
                    var val = item.Betrag;
                    if (val != 0)
                    {
                        eZahlungstyp typ = eZahlungstyp.Einzahlung;
                        double wert = 0;
                        if (val > 0)
                        {
                            wert = val;
                            typ = eZahlungstyp.Einzahlung;
                        }
                        else
                        {
                            wert = Math.Abs(val);
                            typ = eZahlungstyp.Auszahlung;
                        }
                        zahlungsplan.Add(new eintrag(item.Datum, wert, typ, item.Bemerkung));
                    }
                }

                // Positions come from the plan's Eintraege in the order the plan holds them, not
                // from _zahlungen directly.
                foreach (var item in zahlungsplan.Eintraege)
                {
                    ret.Zahlungspositionen.Add(item.GetKapitalKontoRechnerZahlungsposition());
                }
            }

            return ret;
        }
    }
}

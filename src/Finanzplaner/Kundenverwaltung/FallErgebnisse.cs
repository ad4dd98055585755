using System;
using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Time frame of a case, worked out from it when read: the first month of the plan, the
    /// retirement start and the end of the planning horizon, the durations of the saving and
    /// paying-out phases, and the person choices of the household.
    /// </summary>
    public sealed class FallErgebnisse : ViewModelBaseResults
    {
        private readonly Fall _fall;

        public FallErgebnisse(Fall fall)
        {
            this._fall = fall;
        }

        /// <summary>
        /// The first of the month of the forecast date; the plan starts there.
        /// </summary>
        public DateTime ErsterZeitpunkt => new DateTime(this._fall.Prognosedatum.Year, this._fall.Prognosedatum.Month, 1);

        /// <summary>
        /// The client's retirement start: the desired one, else the regular one.
        /// </summary>
        public DateTime Rentenbeginnzeitpunkt => Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(this._fall.Kunde.Rentenangaben);

        /// <summary>
        /// The end of the planning horizon; in a two-person household the later one of both.
        /// </summary>
        public DateTime BerechnungBisZeitpunkt
        {
            get
            {
                DateTime kunde = Rentenangaben.BerechnungBisZeitpunktFuerBerechnung(this._fall, eZuordnung.Kunde);
                if (!FamilienstandConverter.is2Personen(this._fall.Familienstand))
                    return kunde;
                DateTime partner = Rentenangaben.BerechnungBisZeitpunktFuerBerechnung(this._fall, eZuordnung.Partner);
                return partner > kunde ? partner : kunde;
            }
        }

        /// <summary>
        /// From the first month of the plan to the retirement start.
        /// </summary>
        public AlterErgebnis DauerAnsparphase => AlterErgebnis.Erstelle(ErsterZeitpunkt, Rentenbeginnzeitpunkt, false);

        /// <summary>
        /// From the retirement start to the end of the planning horizon.
        /// </summary>
        public AlterErgebnis DauerEntnahmephase => AlterErgebnis.Erstelle(Rentenbeginnzeitpunkt, BerechnungBisZeitpunkt, false);

        /// <summary>
        /// How long the couple has been married at the forecast date, e.g. "12 Jahre 3 Monate";
        /// empty without a wedding date.
        /// </summary>
        public string VerheiratetSeit
        {
            get
            {
                if (this._fall.Hochzeitsdatum == DateTime.MinValue)
                    return string.Empty;
                return AlterErgebnis.Erstelle(this._fall.Hochzeitsdatum, this._fall.Prognosedatum, false).ToString();
            }
        }

        /// <summary>
        /// The names a contract or an input can be assigned to: the client, and in a two-person
        /// household also the partner and both.
        /// </summary>
        public IList<string> ZuordnungenList
        {
            get
            {
                List<string> liste = new List<string> { this._fall.GetName(eZuordnung.Kunde, false) };
                if (FamilienstandConverter.is2Personen(this._fall.Familienstand))
                {
                    liste.Add(this._fall.GetName(eZuordnung.Partner, false));
                    liste.Add(this._fall.GetName(eZuordnung.Beide, false));
                }
                return liste;
            }
        }

        /// <summary>
        /// The desired purchasing power in retirement per calendar year, as the retirement
        /// planning books it; calculators that simulate without it empty it on their copy.
        /// </summary>
        public JahresWerte GewuenschteKaufkraft { get; } = new JahresWerte();

        /// <summary>
        /// Deviation of the household's taxable income entered for the case from the one the
        /// inputs give; the Günstigerprüfung adds it to the income of every legal state before
        /// the retirement start.
        /// </summary>
        public double AbweichungZuVersteuerndesJahreseinkommen { get; set; }

        /// <summary>
        /// The client's own deviation (unmarried couples are assessed per person).
        /// </summary>
        public double AbweichungZuVersteuerndesJahreseinkommenKunde => this._fall.Kunde.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen;

        /// <summary>
        /// The partner's own deviation (unmarried couples are assessed per person).
        /// </summary>
        public double AbweichungZuVersteuerndesJahreseinkommenPartner => this._fall.Partner.Ergebnisse.AbweichungZuVersteuerndesJahreseinkommen;

        /// <summary>
        /// The Günstigerprüfung of the forecast year, computed from the case as it stands now.
        /// </summary>
        public GuenstigerpruefungErgebnisse GpErgebnisse => GetGpErgebnisse();

        /// <summary>
        /// Runs the Günstigerprüfung for the forecast year on a copy of the case: both persons'
        /// data, their salaries, incomes, provisions, expenses and children; the capital account
        /// starts empty.
        /// </summary>
        public GuenstigerpruefungErgebnisse GetGpErgebnisse()
        {
            return Finanzplaner.Rechner.BeamtenPension.GuenstigerpruefungJahr(this._fall.DeepCopy(), this._fall.Prognosedatum.Year);
        }
    }
}

/*
 * Holds the display totals of the death benefits, which LeistungenTodesfall.UpdateErgebnis writes:
 * the first-year lump sum, the pension, the sums for each year and two visibility flags that it
 * keeps opposite. Only the owner fills VersicherungsSummen, working through the list it gets from
 * the getter. DeepCopy gives the copy its own Verrentungsdauer and its own list of copied rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Totals of the death benefits of a contract, for display.
    /// </summary>
    public sealed class LeistungenTodesfallErgebnisse : ViewModelBase, IDeepCopy<LeistungenTodesfallErgebnisse>
    {
        private double _todesfallLeistungErstesJahr;
        private double _rente;
        private Alter _verrentungsdauer = new Alter();
        /// <summary>
        /// The starting flags match an empty table of changing benefits: static benefit shown,
        /// yearly table hidden.
        /// </summary>
        private eVisibility _zeigeStatischeLeistung = eVisibility.Visible;
        private eVisibility _zeigeTabelle = eVisibility.Collapsed;

        public LeistungenTodesfallErgebnisse()
        {
        }

        /// <summary>
        /// Lump sum paid on death in the first year (guaranteed plus surplus).
        /// </summary>
        public double TodesfallLeistungErstesJahr
        {
            get => this._todesfallLeistungErstesJahr;
            set
            {
                // double.Equals counts NaN as equal to itself, so a repeated NaN raises no second
                // notification.
                if (value.Equals(this._todesfallLeistungErstesJahr))
                    return;
                this._todesfallLeistungErstesJahr = value;
                OnPropertyChanged(nameof(TodesfallLeistungErstesJahr));
            }
        }

        /// <summary>
        /// Monthly survivor's pension (guaranteed plus surplus).
        /// </summary>
        public double Rente
        {
            get => this._rente;
            set
            {
                if (value.Equals(this._rente))
                    return;
                this._rente = value;
                OnPropertyChanged(nameof(Rente));
            }
        }

        public Alter Verrentungsdauer
        {
            get => this._verrentungsdauer;
            set
            {
                if (Equals(value, this._verrentungsdauer))
                    return;
                this._verrentungsdauer = value;
                OnPropertyChanged(nameof(Verrentungsdauer));
            }
        }

        public eVisibility ZeigeStatischeLeistung
        {
            get => this._zeigeStatischeLeistung;
            set
            {
                if (value == this._zeigeStatischeLeistung)
                    return;
                this._zeigeStatischeLeistung = value;
                OnPropertyChanged(nameof(ZeigeStatischeLeistung));
            }
        }

        public eVisibility ZeigeTabelle
        {
            get => this._zeigeTabelle;
            set
            {
                if (value == this._zeigeTabelle)
                    return;
                this._zeigeTabelle = value;
                OnPropertyChanged(nameof(ZeigeTabelle));
            }
        }

        public LeistungenTodesfallErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenTodesfallErgebnisse output = (LeistungenTodesfallErgebnisse)this.MemberwiseClone();
            // Null-safe: a null Verrentungsdauer stays null in the copy.
            output._verrentungsdauer = this._verrentungsdauer?.DeepCopy();
            // A fresh list, so the Clear and Add calls that UpdateErgebnis makes on one object
            // never reach the other object's rows.
            output._versicherungsSummen = new List<LeistungenTodesfallJahresDetailsErg>();
            // Each row is copied rather than shared, so later changes to a row in one list do not
            // show in the other.
            foreach (LeistungenTodesfallJahresDetailsErg summe in this._versicherungsSummen)
                output._versicherungsSummen.Add(summe.DeepCopy());
            return output;
        }

        /// <summary>
        /// Only DeepCopy replaces this list; everywhere else the same instance is cleared and
        /// refilled.
        /// </summary>
        private List<LeistungenTodesfallJahresDetailsErg> _versicherungsSummen = new List<LeistungenTodesfallJahresDetailsErg>();

        /// <summary>
        /// The sum insured of every insurance year, when the benefit changes over the years.
        /// </summary>
        public List<LeistungenTodesfallJahresDetailsErg> VersicherungsSummen
        {
            get => this._versicherungsSummen;
        }
    }
}

/*
 * Holds the derived state of one VermoegensWert for the view: kind flags, Visible or Collapsed
 * choices for input groups, the projected value, owner labels, the person list and the error list.
 * It computes nothing itself. VermoegensWert.UpdateErgebnisse writes the flags and visibilities,
 * and every setter here skips unchanged values and otherwise raises PropertyChanged so bindings
 * refresh. DeepCopy gives a copy whose lists can be changed without touching the source.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    /// <summary>
    /// Results of an asset: kind flags, which inputs the view shows, the person choice and errors.
    /// </summary>
    public sealed class VermoegenswertErgebnis : ViewModelBase, IDeepCopy<VermoegenswertErgebnis>
    {
        /// <summary>
        /// Both lists start empty rather than null, so views and DeepCopy can read them on a new
        /// result.
        /// </summary>
        private List<SidebarItemFehler> _fehlerListe = new List<SidebarItemFehler>();
        private List<FallErgebnissePersonenListeEintrag> _personenListe = new List<FallErgebnissePersonenListeEintrag>();
        private fpColor _farbe;
        private string _versicherungsIcon = string.Empty;
        /// <summary>
        /// Written by VermoegensWert on every refresh as the entered value or 0.
        /// </summary>
        private double _wertHochrechnung;
        private string _zuordnungLabel = "Eigentümer";
        private string _zuordnungText = string.Empty;
        private bool _isKFZ;
        private bool _isLuftfahrzeug;
        private bool _isWasserfahrzeug;
        private bool _isSonstigesLandfahrzeug;
        private bool _isTier;
        private bool _isVermoegenswert;
        /// <summary>
        /// The defaults describe an object that has not been refreshed yet: only the value input is
        /// visible. After the first refresh by VermoegensWert, an undefiniert or other non-animal
        /// kind also shows the replacement-value line, which starts Collapsed here.
        /// </summary>
        private eVisibility _zeigeEingabenHund = eVisibility.Collapsed;
        private eVisibility _zeigeEingabenPferd = eVisibility.Collapsed;
        private eVisibility _zeigeEingabenTier = eVisibility.Collapsed;
        private eVisibility _zeigeEingabenWert = eVisibility.Visible;
        /// <summary>
        /// UpdateErgebnisse in VermoegensWert does not touch this or ZeigeWertHochrechnung, so they
        /// stay Collapsed unless set directly.
        /// </summary>
        private eVisibility _zeigeFinanzAnalyseNormZuordnung = eVisibility.Collapsed;
        private eVisibility _zeigeFrageHaftpflicht = eVisibility.Collapsed;
        private eVisibility _zeigeWertHochrechnung = eVisibility.Collapsed;
        private eVisibility _zeigeWiederbeschaffungswertAbgesichert = eVisibility.Collapsed;

        public VermoegenswertErgebnis()
        {
        }

        public List<SidebarItemFehler> FehlerListe
        {
            get => this._fehlerListe;
            set
            {
                // Lists compare by reference here. Assigning a new list with the same entries
                // still raises PropertyChanged, while changing the entries of the current list
                // raises nothing.
                if (Equals(value, this._fehlerListe))
                    return;
                this._fehlerListe = value;
                OnPropertyChanged(nameof(FehlerListe));
            }
        }

        public List<FallErgebnissePersonenListeEintrag> PersonenListe
        {
            get => this._personenListe;
            set
            {
                // Same reference rule as FehlerListe.
                if (Equals(value, this._personenListe))
                    return;
                this._personenListe = value;
                OnPropertyChanged(nameof(PersonenListe));
            }
        }

        public fpColor Farbe
        {
            get => this._farbe;
            set
            {
                if (Equals(value, this._farbe))
                    return;
                this._farbe = value;
                OnPropertyChanged(nameof(Farbe));
            }
        }

        public string VersicherungsIcon
        {
            get => this._versicherungsIcon;
            set
            {
                // Plain string equality; null and empty differ.
                if (value == this._versicherungsIcon)
                    return;
                this._versicherungsIcon = value;
                OnPropertyChanged(nameof(VersicherungsIcon));
            }
        }

        /// <summary>
        /// Value projected to the forecast date.
        /// </summary>
        public double WertHochrechnung
        {
            get => this._wertHochrechnung;
            set
            {
                // Boxed double comparison. Because VermoegensWert feeds it the entered value or 0,
                // clearing the value from 0 to null leaves it at 0 and raises nothing.
                if (Equals(value, this._wertHochrechnung))
                    return;
                this._wertHochrechnung = value;
                OnPropertyChanged(nameof(WertHochrechnung));
            }
        }

        public string ZuordnungLabel
        {
            get => this._zuordnungLabel;
            set
            {
                // ZuordnungLabel starts as a fixed label text and ZuordnungText starts empty; the
                // refresh in VermoegensWert writes neither of them.
                if (value == this._zuordnungLabel)
                    return;
                this._zuordnungLabel = value;
                OnPropertyChanged(nameof(ZuordnungLabel));
            }
        }

        public string ZuordnungText
        {
            get => this._zuordnungText;
            set
            {
                if (value == this._zuordnungText)
                    return;
                this._zuordnungText = value;
                OnPropertyChanged(nameof(ZuordnungText));
            }
        }

        public bool isKFZ
        {
            get => this._isKFZ;
            set
            {
                // The four vehicle flags are each set from the one kind, so at most one of them is
                // true after a refresh.
                if (value == this._isKFZ)
                    return;
                this._isKFZ = value;
                OnPropertyChanged(nameof(isKFZ));
            }
        }

        public bool isLuftfahrzeug
        {
            get => this._isLuftfahrzeug;
            set
            {
                if (value == this._isLuftfahrzeug)
                    return;
                this._isLuftfahrzeug = value;
                OnPropertyChanged(nameof(isLuftfahrzeug));
            }
        }

        public bool isWasserfahrzeug
        {
            get => this._isWasserfahrzeug;
            set
            {
                if (value == this._isWasserfahrzeug)
                    return;
                this._isWasserfahrzeug = value;
                OnPropertyChanged(nameof(isWasserfahrzeug));
            }
        }

        public bool isSonstigesLandfahrzeug
        {
            get => this._isSonstigesLandfahrzeug;
            set
            {
                if (value == this._isSonstigesLandfahrzeug)
                    return;
                this._isSonstigesLandfahrzeug = value;
                OnPropertyChanged(nameof(isSonstigesLandfahrzeug));
            }
        }

        public bool isTier
        {
            get => this._isTier;
            set
            {
                // isTier and isVermoegenswert are never both true after a refresh, and a vehicle
                // has both false.
                if (value == this._isTier)
                    return;
                this._isTier = value;
                OnPropertyChanged(nameof(isTier));
            }
        }

        public bool isVermoegenswert
        {
            get => this._isVermoegenswert;
            set
            {
                // True for undefiniert too, since that kind is neither animal nor vehicle.
                if (value == this._isVermoegenswert)
                    return;
                this._isVermoegenswert = value;
                OnPropertyChanged(nameof(isVermoegenswert));
            }
        }

        public eVisibility ZeigeEingabenHund
        {
            get => this._zeigeEingabenHund;
            set
            {
                // ZeigeEingabenHund and ZeigeEingabenPferd are Visible only for their own kind.
                if (value == this._zeigeEingabenHund)
                    return;
                this._zeigeEingabenHund = value;
                OnPropertyChanged(nameof(ZeigeEingabenHund));
            }
        }

        public eVisibility ZeigeEingabenPferd
        {
            get => this._zeigeEingabenPferd;
            set
            {
                if (value == this._zeigeEingabenPferd)
                    return;
                this._zeigeEingabenPferd = value;
                OnPropertyChanged(nameof(ZeigeEingabenPferd));
            }
        }

        public eVisibility ZeigeEingabenTier
        {
            get => this._zeigeEingabenTier;
            set
            {
                // Visible for Hund and Pferd alike.
                if (value == this._zeigeEingabenTier)
                    return;
                this._zeigeEingabenTier = value;
                OnPropertyChanged(nameof(ZeigeEingabenTier));
            }
        }

        public eVisibility ZeigeEingabenWert
        {
            get => this._zeigeEingabenWert;
            set
            {
                // The opposite of ZeigeEingabenTier after a refresh: Visible for every kind except
                // Hund and Pferd.
                if (value == this._zeigeEingabenWert)
                    return;
                this._zeigeEingabenWert = value;
                OnPropertyChanged(nameof(ZeigeEingabenWert));
            }
        }

        public eVisibility ZeigeFinanzAnalyseNormZuordnung
        {
            get => this._zeigeFinanzAnalyseNormZuordnung;
            set
            {
                if (value == this._zeigeFinanzAnalyseNormZuordnung)
                    return;
                this._zeigeFinanzAnalyseNormZuordnung = value;
                OnPropertyChanged(nameof(ZeigeFinanzAnalyseNormZuordnung));
            }
        }

        public eVisibility ZeigeFrageHaftpflicht
        {
            get => this._zeigeFrageHaftpflicht;
            set
            {
                // Visible for animals and the four vehicle kinds; other assets have no liability
                // question.
                if (value == this._zeigeFrageHaftpflicht)
                    return;
                this._zeigeFrageHaftpflicht = value;
                OnPropertyChanged(nameof(ZeigeFrageHaftpflicht));
            }
        }

        public eVisibility ZeigeWertHochrechnung
        {
            get => this._zeigeWertHochrechnung;
            set
            {
                if (value == this._zeigeWertHochrechnung)
                    return;
                this._zeigeWertHochrechnung = value;
                OnPropertyChanged(nameof(ZeigeWertHochrechnung));
            }
        }

        public eVisibility ZeigeWiederbeschaffungswertAbgesichert
        {
            get => this._zeigeWiederbeschaffungswertAbgesichert;
            set
            {
                // Collapsed only for animals once refreshed.
                if (value == this._zeigeWiederbeschaffungswertAbgesichert)
                    return;
                this._zeigeWiederbeschaffungswertAbgesichert = value;
                OnPropertyChanged(nameof(ZeigeWiederbeschaffungswertAbgesichert));
            }
        }

        /// <summary>
        /// Returns a copy whose value fields and strings equal the source's, with its own two lists
        /// and its own colour copy.
        /// </summary>
        public VermoegenswertErgebnis DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VermoegenswertErgebnis output = (VermoegenswertErgebnis)this.MemberwiseClone();
            // The new lists hold the same SidebarItemFehler and person entries. Adding to or
            // removing from the copy's list leaves the source alone, but editing an entry shows in
            // both.
            output._fehlerListe = new List<SidebarItemFehler>(this._fehlerListe);
            output._personenListe = new List<FallErgebnissePersonenListeEintrag>(this._personenListe);
            // A null colour stays null instead of throwing.
            output._farbe = this._farbe?.DeepCopy();
            return output;
        }
    }
}

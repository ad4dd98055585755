/*
 * Gathers the values a view shows for one child: the age, two forms of the name, texts for how far
 * a calculation runs, the child allowance as number and text, four visibility switches and lists
 * of errors and persons. Each setter stores a value and calls OnPropertyChanged only when it
 * differs from the stored one, using Equals for the age and the two lists and == for the rest.
 * CopyValues pushes all values through the setters of an existing object, so that object's
 * listeners are told of each change. DeepCopy builds a new object field by field, without any
 * notifications.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Values shown for a child: age, names, the end of child benefit, the child allowance and
    /// which inputs the view shows.
    /// </summary>
    public sealed class KindErgebnisse : ViewModelBaseResults, IDeepCopy<KindErgebnisse>
    {
        /// <summary>
        /// The age object is created here, so CopyValues can write into Alter of a fresh instance
        /// without assigning one first.
        /// </summary>
        private AlterErgebnis _alter = new AlterErgebnis();
        private string _vollerName = string.Empty;
        private string _vollerNameMitRolle = string.Empty;
        private string _berechnungBis = string.Empty;
        private string _berechnungBisZeitpunkt = string.Empty;
        private double _kinderfreibetrag;
        private string _kinderfreibetragText = string.Empty;
        /// <summary>
        /// All four visibility switches start collapsed, and nothing in this class changes them
        /// except their setters.
        /// </summary>
        private eVisibility _zeigeEingabenAusbildung = eVisibility.Collapsed;
        private eVisibility _zeigePKVEingaben = eVisibility.Collapsed;
        private eVisibility _zeigePKVZuordnung = eVisibility.Collapsed;
        private eVisibility _zeigeWarnungKinderfreibetrag = eVisibility.Collapsed;
        private List<SidebarItemFehler> _fehlerListe = new List<SidebarItemFehler>();
        private List<FallErgebnissePersonenListeEintrag> _personenListe = new List<FallErgebnissePersonenListeEintrag>();

        public KindErgebnisse()
        {
        }

        public AlterErgebnis Alter
        {
            get => this._alter;
            set
            {
                // Equals goes to the age object's own Equals. Unless AlterErgebnis overrides it,
                // only the very same instance counts as unchanged.
                if (Equals(value, this._alter))
                    return;
                this._alter = value;
                OnPropertyChanged(nameof(Alter));
            }
        }

        public string VollerName
        {
            get => this._vollerName;
            set
            {
                if (value == this._vollerName)
                    return;
                this._vollerName = value;
                OnPropertyChanged(nameof(VollerName));
            }
        }

        public string VollerNameMitRolle
        {
            get => this._vollerNameMitRolle;
            set
            {
                if (value == this._vollerNameMitRolle)
                    return;
                this._vollerNameMitRolle = value;
                OnPropertyChanged(nameof(VollerNameMitRolle));
            }
        }

        public string BerechnungBis
        {
            get => this._berechnungBis;
            set
            {
                if (value == this._berechnungBis)
                    return;
                this._berechnungBis = value;
                OnPropertyChanged(nameof(BerechnungBis));
            }
        }

        public string BerechnungBisZeitpunkt
        {
            get => this._berechnungBisZeitpunkt;
            set
            {
                if (value == this._berechnungBisZeitpunkt)
                    return;
                this._berechnungBisZeitpunkt = value;
                OnPropertyChanged(nameof(BerechnungBisZeitpunkt));
            }
        }

        public double Kinderfreibetrag
        {
            get => this._kinderfreibetrag;
            set
            {
                // The double is compared with ==, so NaN never equals itself: assigning NaN again
                // still stores it and raises a notification.
                if (value == this._kinderfreibetrag)
                    return;
                this._kinderfreibetrag = value;
                OnPropertyChanged(nameof(Kinderfreibetrag));
            }
        }

        public string KinderfreibetragText
        {
            get => this._kinderfreibetragText;
            set
            {
                if (value == this._kinderfreibetragText)
                    return;
                this._kinderfreibetragText = value;
                OnPropertyChanged(nameof(KinderfreibetragText));
            }
        }

        public eVisibility ZeigeEingabenAusbildung
        {
            get => this._zeigeEingabenAusbildung;
            set
            {
                if (value == this._zeigeEingabenAusbildung)
                    return;
                this._zeigeEingabenAusbildung = value;
                OnPropertyChanged(nameof(ZeigeEingabenAusbildung));
            }
        }

        public eVisibility ZeigePKVEingaben
        {
            get => this._zeigePKVEingaben;
            set
            {
                if (value == this._zeigePKVEingaben)
                    return;
                this._zeigePKVEingaben = value;
                OnPropertyChanged(nameof(ZeigePKVEingaben));
            }
        }

        public eVisibility ZeigePKVZuordnung
        {
            get => this._zeigePKVZuordnung;
            set
            {
                if (value == this._zeigePKVZuordnung)
                    return;
                this._zeigePKVZuordnung = value;
                OnPropertyChanged(nameof(ZeigePKVZuordnung));
            }
        }

        public eVisibility ZeigeWarnungKinderfreibetrag
        {
            get => this._zeigeWarnungKinderfreibetrag;
            set
            {
                if (value == this._zeigeWarnungKinderfreibetrag)
                    return;
                this._zeigeWarnungKinderfreibetrag = value;
                OnPropertyChanged(nameof(ZeigeWarnungKinderfreibetrag));
            }
        }

        public List<SidebarItemFehler> FehlerListe
        {
            get => this._fehlerListe;
            set
            {
                // List<T> keeps reference equality, so a new list with the same entries still
                // counts as a change. Adding to or removing from the current list raises nothing
                // here.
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
                if (Equals(value, this._personenListe))
                    return;
                this._personenListe = value;
                OnPropertyChanged(nameof(PersonenListe));
            }
        }

        /// <summary>
        /// Writes these values into ziel (the age as a value, the lists as new lists).
        /// </summary>
        public void CopyValues(KindErgebnisse ziel)
        {
            // The target keeps its own age object and only takes over the values, so ziel.Alter
            // must not be null.
            ziel.Alter.CopyValues(this._alter);
            // Every value goes through ziel's setter, so ziel raises a notification only for the
            // values that actually differ.
            ziel.VollerName = this._vollerName;
            ziel.VollerNameMitRolle = this._vollerNameMitRolle;
            ziel.BerechnungBis = this._berechnungBis;
            ziel.BerechnungBisZeitpunkt = this._berechnungBisZeitpunkt;
            ziel.Kinderfreibetrag = this._kinderfreibetrag;
            ziel.KinderfreibetragText = this._kinderfreibetragText;
            ziel.ZeigeEingabenAusbildung = this._zeigeEingabenAusbildung;
            ziel.ZeigePKVEingaben = this._zeigePKVEingaben;
            ziel.ZeigePKVZuordnung = this._zeigePKVZuordnung;
            ziel.ZeigeWarnungKinderfreibetrag = this._zeigeWarnungKinderfreibetrag;
            // New lists are built from the entries, so later adding or removing on either side
            // does not touch the other, but the entries themselves are shared. Because each list
            // is a new reference, it always raises a change on ziel. The source lists must not be
            // null, since the List constructor throws on null.
            ziel.FehlerListe = new List<SidebarItemFehler>(this._fehlerListe);
            ziel.PersonenListe = new List<FallErgebnissePersonenListeEintrag>(this._personenListe);
        }

        public KindErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            KindErgebnisse output = (KindErgebnisse)this.MemberwiseClone();
            // A null age stays null in the copy instead of throwing. Fields are written directly,
            // so the copy raises no notifications.
            output._alter = this._alter?.DeepCopy();
            // Each list gets its own instance holding the same entries, as in CopyValues.
            output._fehlerListe = new List<SidebarItemFehler>(this._fehlerListe);
            output._personenListe = new List<FallErgebnissePersonenListeEintrag>(this._personenListe);
            return output;
        }
    }
}

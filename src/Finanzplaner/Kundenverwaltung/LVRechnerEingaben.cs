/*
 * Holds the inputs of a life-insurance calculation for one person and keeps three visibility
 * switches in step with them. After storing a changed value, most input setters call UpdateAnzeige
 * before raising their own notification, so a listener reacting to the input already finds the
 * switches updated; Ablaufalter is the exception. UpdateAnzeige derives the switches only from the
 * premium growth and the tax mode. SetzeBeispiel fills in a sample case through the setters, and
 * DeepCopy gives a copy with its own Ablaufalter.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The inputs of the life-insurance calculator for one person.
    /// </summary>
    public sealed class LVRechnerEingaben : ViewModelBase, IDeepCopy<LVRechnerEingaben>
    {
        /// <summary>
        /// Starts at DateTime.MinValue until a start is set, for example by SetzeBeispiel.
        /// </summary>
        private DateTime _versicherungsbeginn = DateTime.MinValue;
        /// <summary>
        /// Defaults to age 65, the same value SetzeBeispiel sets.
        /// </summary>
        private Alter _ablaufalter = new Alter(65);
        private int _einzahlungsdauer;
        private eZahlungsweise _zahlungsweise = eZahlungsweise.Monat;
        private double _beitrag;
        private double _einmalanlage;
        private double _beitragsdynamik;
        /// <summary>
        /// Starts at 1, the value SetzeBeispiel also sets.
        /// </summary>
        private int _beitragsdynamikIntervall = 1;
        private int _dynamikDauer;
        private double _lV_Rendite_nach_Kosten;
        private double _inflationsrate;
        private eAGStSteuerbelastungNach _steuerbelastungNach;
        private double _steuersatz;
        private double _zuVersteuerndesEinkommen;
        private string _notizen = string.Empty;
        /// <summary>
        /// These start values stand until some setter runs UpdateAnzeige: growth inputs collapsed,
        /// tax-rate inputs visible, income inputs collapsed.
        /// </summary>
        private eVisibility _zeigeDynamik = eVisibility.Collapsed;
        private eVisibility _zeige_Steuereingaben = eVisibility.Visible;
        private eVisibility _zeige_zvE_Eingaben = eVisibility.Collapsed;

        public LVRechnerEingaben()
        {
        }

        [XMLParser(0, 1, "")]
        public DateTime Versicherungsbeginn
        {
            get => this._versicherungsbeginn;
            set
            {
                if (value == this._versicherungsbeginn)
                    return;
                this._versicherungsbeginn = value;
                // UpdateAnzeige runs here although the start date does not feed the switches. It
                // recomputes all three, and each switch raises a notification only if its value
                // changes.
                UpdateAnzeige();
                OnPropertyChanged(nameof(Versicherungsbeginn));
            }
        }

        [XMLParser(0, 1, "")]
        public Alter Ablaufalter
        {
            get => this._ablaufalter;
            set
            {
                // Equals uses Alter's own Equals. Unlike the other inputs, this setter does not
                // call UpdateAnzeige.
                if (Equals(value, this._ablaufalter))
                    return;
                this._ablaufalter = value;
                OnPropertyChanged(nameof(Ablaufalter));
            }
        }

        /// <summary>
        /// Years of premium payment; 0 pays over the whole term.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int Einzahlungsdauer
        {
            get => this._einzahlungsdauer;
            set
            {
                if (value == this._einzahlungsdauer)
                    return;
                this._einzahlungsdauer = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Einzahlungsdauer));
            }
        }

        [XMLParser(0, 1, "")]
        public eZahlungsweise Zahlungsweise
        {
            get => this._zahlungsweise;
            set
            {
                if (value == this._zahlungsweise)
                    return;
                this._zahlungsweise = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Zahlungsweise));
            }
        }

        [XMLParser(0, 1, "")]
        public double Beitrag
        {
            get => this._beitrag;
            set
            {
                // Boxed Equals treats NaN as equal to NaN, so assigning NaN twice raises only one
                // notification, whereas == would never match NaN.
                if (Equals(value, this._beitrag))
                    return;
                this._beitrag = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Beitrag));
            }
        }

        [XMLParser(0, 1, "")]
        public double Einmalanlage
        {
            get => this._einmalanlage;
            set
            {
                if (Equals(value, this._einmalanlage))
                    return;
                this._einmalanlage = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Einmalanlage));
            }
        }

        [XMLParser(0, 1, "")]
        public double Beitragsdynamik
        {
            get => this._beitragsdynamik;
            set
            {
                if (Equals(value, this._beitragsdynamik))
                    return;
                this._beitragsdynamik = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Beitragsdynamik));
            }
        }

        [XMLParser(0, 1, "")]
        public int BeitragsdynamikIntervall
        {
            get => this._beitragsdynamikIntervall;
            set
            {
                if (value == this._beitragsdynamikIntervall)
                    return;
                this._beitragsdynamikIntervall = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(BeitragsdynamikIntervall));
            }
        }

        /// <summary>
        /// Years in which the premium grows.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int DynamikDauer
        {
            get => this._dynamikDauer;
            set
            {
                if (value == this._dynamikDauer)
                    return;
                this._dynamikDauer = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(DynamikDauer));
            }
        }

        [XMLParser(0, 1, "")]
        public double LV_Rendite_nach_Kosten
        {
            get => this._lV_Rendite_nach_Kosten;
            set
            {
                if (Equals(value, this._lV_Rendite_nach_Kosten))
                    return;
                this._lV_Rendite_nach_Kosten = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(LV_Rendite_nach_Kosten));
            }
        }

        [XMLParser(0, 1, "")]
        public double Inflationsrate
        {
            get => this._inflationsrate;
            set
            {
                if (Equals(value, this._inflationsrate))
                    return;
                this._inflationsrate = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Inflationsrate));
            }
        }

        [XMLParser(0, 1, "")]
        public eAGStSteuerbelastungNach SteuerbelastungNach
        {
            get => this._steuerbelastungNach;
            set
            {
                if (value == this._steuerbelastungNach)
                    return;
                this._steuerbelastungNach = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(SteuerbelastungNach));
            }
        }

        [XMLParser(0, 1, "")]
        public double Steuersatz
        {
            get => this._steuersatz;
            set
            {
                if (Equals(value, this._steuersatz))
                    return;
                this._steuersatz = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(Steuersatz));
            }
        }

        [XMLParser(0, 1, "")]
        public double zuVersteuerndesEinkommen
        {
            get => this._zuVersteuerndesEinkommen;
            set
            {
                if (Equals(value, this._zuVersteuerndesEinkommen))
                    return;
                this._zuVersteuerndesEinkommen = value;
                UpdateAnzeige();
                OnPropertyChanged(nameof(zuVersteuerndesEinkommen));
            }
        }

        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => this._notizen;
            set
            {
                if (value == this._notizen)
                    return;
                this._notizen = value;
                // Notes do not feed the switches either; UpdateAnzeige only recomputes them.
                UpdateAnzeige();
                OnPropertyChanged(nameof(Notizen));
            }
        }

        public eVisibility ZeigeDynamik
        {
            get => this._zeigeDynamik;
            set
            {
                if (value == this._zeigeDynamik)
                    return;
                this._zeigeDynamik = value;
                OnPropertyChanged(nameof(ZeigeDynamik));
            }
        }

        public eVisibility Zeige_Steuereingaben
        {
            get => this._zeige_Steuereingaben;
            set
            {
                if (value == this._zeige_Steuereingaben)
                    return;
                this._zeige_Steuereingaben = value;
                OnPropertyChanged(nameof(Zeige_Steuereingaben));
            }
        }

        public eVisibility Zeige_zvE_Eingaben
        {
            get => this._zeige_zvE_Eingaben;
            set
            {
                if (value == this._zeige_zvE_Eingaben)
                    return;
                this._zeige_zvE_Eingaben = value;
                OnPropertyChanged(nameof(Zeige_zvE_Eingaben));
            }
        }

        /// <summary>
        /// The sample case: 100 € a month from the start of next year to age 65, 2 % growth,
        /// 3 % return after costs, 2 % inflation, 25 % tax rate.
        /// </summary>
        public void SetzeBeispiel()
        {
            // Built from today's date, so the sample always starts on 1 January of the following
            // year.
            Versicherungsbeginn = new DateTime(DateTime.Today.Year + 1, 1, 1);
            Ablaufalter = new Alter(65);
            Einzahlungsdauer = 0;
            Zahlungsweise = eZahlungsweise.Monat;
            Beitrag = 100;
            Einmalanlage = 0;
            // Each assignment goes through its setter, raising a notification and running
            // UpdateAnzeige where the value changes. A growth of 2 leaves ZeigeDynamik Visible.
            Beitragsdynamik = 2;
            BeitragsdynamikIntervall = 1;
            LV_Rendite_nach_Kosten = 3;
            Inflationsrate = 2;
            // SteuerbelastungNach, zuVersteuerndesEinkommen, DynamikDauer and Notizen are not set
            // here and keep their values, so the tax switches follow the mode chosen before.
            Steuersatz = 25;
        }

        private void UpdateAnzeige()
        {
            // Any non-zero growth, including a negative one, shows the growth inputs: for example,
            // 2 gives Visible and 0 gives Collapsed.
            ZeigeDynamik = this._beitragsdynamik != 0 ? eVisibility.Visible : eVisibility.Collapsed;
            Zeige_zvE_Eingaben = this._steuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen ? eVisibility.Visible : eVisibility.Collapsed;
            // Reads the switch set on the line before, so this line must stay after it. As a
            // result, the tax-rate inputs and the income inputs are never shown together.
            Zeige_Steuereingaben = Zeige_zvE_Eingaben == eVisibility.Visible ? eVisibility.Collapsed : eVisibility.Visible;
        }

        public LVRechnerEingaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LVRechnerEingaben output = (LVRechnerEingaben)this.MemberwiseClone();
            // Apart from strings, Ablaufalter is the only reference field, so it alone needs its
            // own copy. A null Ablaufalter stays null, and the copy raises no notifications.
            output._ablaufalter = this._ablaufalter?.DeepCopy();
            return output;
        }
    }
}

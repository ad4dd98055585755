/*
 * Holds further personal data of an adult as bindable properties. These are seven sub-objects
 * (employer, bank account, liability risk, identity papers, occupation, powers of attorney and
 * education), several scalar fields and a results object. Every scalar setter stores its value,
 * then calls BerechneBMI, and only then raises OnPropertyChanged, so the BMI, its category text
 * and its tooltip text are current when handlers run. Only weight and height enter the
 * calculation; the other scalar setters run the same calculation, which gives the same result
 * again. DeepCopy copies every sub-object, including the results, so a copy keeps the computed BMI
 * without recalculating it.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Further personal data of an adult: employer, bank account, identity papers, tax and
    /// pension numbers, height and weight.
    /// </summary>
    public sealed class Zusatzangaben : ViewModelBase, IDeepCopy<Zusatzangaben>
    {
        /// <summary>
        /// The sub-objects start as fresh instances, and their setters do not recalculate the BMI.
        /// </summary>
        private Firma _arbeitgeberangaben = new Firma();
        private Bankverbindung _bankverbindung = new Bankverbindung();
        private HaftungsrisikoAusTaetigkeitUndEhrenamt _haftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt();
        private Ausweisdaten _ausweisdaten = new Ausweisdaten();
        private Berufsangaben _berufsangaben = new Berufsangaben();
        private VorhandeneVollmachten _vorhandeneVollmachten = new VorhandeneVollmachten();
        private Ausbildung _ausbildung = new Ausbildung();
        private eJaNeinUnbekannt _jagdAusuebung;
        private string _geburtsname = string.Empty;
        private string _geburtsort = string.Empty;
        private string _staatsangehoerigkeit = string.Empty;
        private string _steuerNr = string.Empty;
        private string _persoenlicheIdentifikationsNr = string.Empty;
        private string _rentenversNr = string.Empty;
        /// <summary>
        /// The contract date starts at DateTime.MinValue rather than at a real date.
        /// </summary>
        private DateTime _datumArbeitsvertrag = DateTime.MinValue;
        /// <summary>
        /// Weight and height start at 0, which BerechneBMI treats as not entered.
        /// </summary>
        private double _gewicht;
        private double _koerperGroesse;
        /// <summary>
        /// The constructor does not call BerechneBMI, so the results are first computed when a
        /// scalar setter runs.
        /// </summary>
        private ZusatzangabenErgebnisse _ergebnisse = new ZusatzangabenErgebnisse();

        public Zusatzangaben()
        {
        }

        [XMLParser(0, 1, "")]
        public Firma Arbeitgeberangaben
        {
            get => this._arbeitgeberangaben;
            set
            {
                if (Equals(value, this._arbeitgeberangaben))
                    return;
                this._arbeitgeberangaben = value;
                OnPropertyChanged(nameof(Arbeitgeberangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public Bankverbindung Bankverbindung
        {
            get => this._bankverbindung;
            set
            {
                if (Equals(value, this._bankverbindung))
                    return;
                this._bankverbindung = value;
                OnPropertyChanged(nameof(Bankverbindung));
            }
        }

        [XMLParser(0, 1, "")]
        public HaftungsrisikoAusTaetigkeitUndEhrenamt HaftungsrisikoAusTaetigkeitUndEhrenamt
        {
            get => this._haftungsrisikoAusTaetigkeitUndEhrenamt;
            set
            {
                if (Equals(value, this._haftungsrisikoAusTaetigkeitUndEhrenamt))
                    return;
                this._haftungsrisikoAusTaetigkeitUndEhrenamt = value;
                OnPropertyChanged(nameof(HaftungsrisikoAusTaetigkeitUndEhrenamt));
            }
        }

        [XMLParser(0, 1, "")]
        public Ausweisdaten Ausweisdaten
        {
            get => this._ausweisdaten;
            set
            {
                if (Equals(value, this._ausweisdaten))
                    return;
                this._ausweisdaten = value;
                OnPropertyChanged(nameof(Ausweisdaten));
            }
        }

        [XMLParser(0, 1, "")]
        public Berufsangaben Berufsangaben
        {
            get => this._berufsangaben;
            set
            {
                if (Equals(value, this._berufsangaben))
                    return;
                this._berufsangaben = value;
                OnPropertyChanged(nameof(Berufsangaben));
            }
        }

        [XMLParser(0, 1, "")]
        public VorhandeneVollmachten VorhandeneVollmachten
        {
            get => this._vorhandeneVollmachten;
            set
            {
                if (Equals(value, this._vorhandeneVollmachten))
                    return;
                this._vorhandeneVollmachten = value;
                OnPropertyChanged(nameof(VorhandeneVollmachten));
            }
        }

        [XMLParser(0, 1, "")]
        public Ausbildung Ausbildung
        {
            get => this._ausbildung;
            set
            {
                if (Equals(value, this._ausbildung))
                    return;
                this._ausbildung = value;
                OnPropertyChanged(nameof(Ausbildung));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt JagdAusuebung
        {
            get => this._jagdAusuebung;
            set
            {
                if (value == this._jagdAusuebung)
                    return;
                this._jagdAusuebung = value;
                // The recalculation runs before the notification, as in every other scalar setter
                // of this class.
                BerechneBMI();
                OnPropertyChanged(nameof(JagdAusuebung));
            }
        }

        [XMLParser(0, 1, "")]
        public string Geburtsname
        {
            get => this._geburtsname;
            set
            {
                if (value == this._geburtsname)
                    return;
                this._geburtsname = value;
                BerechneBMI();
                OnPropertyChanged(nameof(Geburtsname));
            }
        }

        [XMLParser(0, 1, "")]
        public string Geburtsort
        {
            get => this._geburtsort;
            set
            {
                if (value == this._geburtsort)
                    return;
                this._geburtsort = value;
                BerechneBMI();
                OnPropertyChanged(nameof(Geburtsort));
            }
        }

        [XMLParser(0, 1, "")]
        public string Staatsangehoerigkeit
        {
            get => this._staatsangehoerigkeit;
            set
            {
                if (value == this._staatsangehoerigkeit)
                    return;
                this._staatsangehoerigkeit = value;
                BerechneBMI();
                OnPropertyChanged(nameof(Staatsangehoerigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public string SteuerNr
        {
            get => this._steuerNr;
            set
            {
                if (value == this._steuerNr)
                    return;
                this._steuerNr = value;
                BerechneBMI();
                OnPropertyChanged(nameof(SteuerNr));
            }
        }

        [XMLParser(0, 1, "")]
        public string PersoenlicheIdentifikationsNr
        {
            get => this._persoenlicheIdentifikationsNr;
            set
            {
                if (value == this._persoenlicheIdentifikationsNr)
                    return;
                this._persoenlicheIdentifikationsNr = value;
                BerechneBMI();
                OnPropertyChanged(nameof(PersoenlicheIdentifikationsNr));
            }
        }

        [XMLParser(0, 1, "")]
        public string RentenversNr
        {
            get => this._rentenversNr;
            set
            {
                if (value == this._rentenversNr)
                    return;
                this._rentenversNr = value;
                BerechneBMI();
                OnPropertyChanged(nameof(RentenversNr));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime DatumArbeitsvertrag
        {
            get => this._datumArbeitsvertrag;
            set
            {
                if (value == this._datumArbeitsvertrag)
                    return;
                this._datumArbeitsvertrag = value;
                BerechneBMI();
                OnPropertyChanged(nameof(DatumArbeitsvertrag));
            }
        }

        /// <summary>
        /// Weight in kg.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Gewicht
        {
            get => this._gewicht;
            set
            {
                // object.Equals on doubles treats NaN as equal to NaN, so setting NaN again is
                // ignored.
                if (Equals(value, this._gewicht))
                    return;
                this._gewicht = value;
                // The BMI is recalculated before notifying, so a handler of Gewicht already reads
                // the new BMI in Ergebnisse.
                BerechneBMI();
                OnPropertyChanged(nameof(Gewicht));
            }
        }

        /// <summary>
        /// Height in cm.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double KoerperGroesse
        {
            get => this._koerperGroesse;
            set
            {
                if (Equals(value, this._koerperGroesse))
                    return;
                this._koerperGroesse = value;
                BerechneBMI();
                OnPropertyChanged(nameof(KoerperGroesse));
            }
        }

        /// <summary>
        /// This setter does not call BerechneBMI, so a results object swapped in here keeps its own
        /// values until the next scalar setter runs.
        /// </summary>
        public ZusatzangabenErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// BMI = kg / m²; 80 kg at 180 cm gives 24.7 (Normalgewicht). Without both values it is 0.
        /// </summary>
        private void BerechneBMI()
        {
            // If the results were set to null through the setter, the calculation is skipped.
            if (this._ergebnisse == null)
                return;
            // A weight or height of zero or less clears all three outputs. For example, 70 kg with
            // height 0 gives BMI 0 and empty texts, and no division takes place.
            if (this._gewicht <= 0 || this._koerperGroesse <= 0)
            {
                this._ergebnisse.BMI = 0;
                this._ergebnisse.BMIText = string.Empty;
                this._ergebnisse.BMITTT = string.Empty;
                return;
            }
            // Height is stored in centimetres, so 165 becomes 1.65 m.
            double meter = this._koerperGroesse / 100.0;
            // The value is rounded to one decimal before the category is chosen, so the rounded
            // value decides. For example, 72.2 kg at 170 cm gives 24.98, which rounds to 25.0 and
            // is classed as Übergewicht.
            double bmi = Math.Round(this._gewicht / (meter * meter), 1);
            this._ergebnisse.BMI = bmi;
            // Each bound belongs to the higher category: exactly 18.5 is Normalgewicht, 25.0 is
            // Übergewicht and 30.0 is Adipositas.
            if (bmi < 18.5)
                this._ergebnisse.BMIText = "Untergewicht";
            else if (bmi < 25)
                this._ergebnisse.BMIText = "Normalgewicht";
            else if (bmi < 30)
                this._ergebnisse.BMIText = "Übergewicht";
            else
                this._ergebnisse.BMIText = "Adipositas";
            // The doubles are formatted with the current culture, so under a German culture the
            // tooltip shows decimal commas, e.g. 1,65 m.
            this._ergebnisse.BMITTT = "BMI = Gewicht / Größe² = " + this._gewicht + " kg / (" + meter + " m)² = " + bmi;
        }

        public Zusatzangaben DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Zusatzangaben output = (Zusatzangaben)this.MemberwiseClone();
            // The null-conditional calls keep a sub-object that was set to null as null in the
            // copy.
            output._arbeitgeberangaben = this._arbeitgeberangaben?.DeepCopy();
            output._bankverbindung = this._bankverbindung?.DeepCopy();
            output._haftungsrisikoAusTaetigkeitUndEhrenamt = this._haftungsrisikoAusTaetigkeitUndEhrenamt?.DeepCopy();
            output._ausweisdaten = this._ausweisdaten?.DeepCopy();
            output._berufsangaben = this._berufsangaben?.DeepCopy();
            output._vorhandeneVollmachten = this._vorhandeneVollmachten?.DeepCopy();
            output._ausbildung = this._ausbildung?.DeepCopy();
            // The results come over through their own DeepCopy and BerechneBMI is not called, so
            // the copy shows whatever BMI the source last computed.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            return output;
        }
    }
}

/*
 * Holds the inputs of one building-savings calculation as bindable properties. Each setter stores
 * the value and raises OnPropertyChanged with the property's name only when the new value differs
 * from the stored one, so assigning an equal value notifies nobody. Percentages are stored as
 * plain numbers, for example 0.5 for 0.5 %, and BausparRechner multiplies them by 0.01 where it
 * uses them. DeepCopy produces an independent set of inputs, which BausparRechnerGesamt uses to
 * copy one contract's inputs to another.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    public sealed class BausparRechnerEingaben : ViewModelBase
    {
        /// <summary>
        /// Assigns example values through the setters. The fixed ErsteSparrate replaces the
        /// first-of-month date from the field initializer, while fields not set here keep their
        /// initializer or zero.
        /// </summary>
        public BausparRechnerEingaben()
        {
            this.Bausparsumme = 50000;
            this.GuthabenZinssatz = 0.5;
            this.Sparbeitrag = 100;
            this.SparDauer = new Alter(10);
            this.ErsteSparrate = new DateTime(2010, 1, 1);
            this.MindestSparguthaben = 0;
            this.DarlehensZinssatz = 2.8;
            this.DarlehensauszahlungProzent = 100;
            this.DarlehensRate = 300;
        }

        [XMLParser(0, 1)]
        public string Beschriftung
        {
            get { return this.beschriftung; }
            set
            {
                if (value != this.beschriftung)
                {
                    this.beschriftung = value;
                    this.OnPropertyChanged("Beschriftung");
                }
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, and Clear sets it back to empty.
        /// </summary>
        private string beschriftung = string.Empty;

        /// <summary>
        /// Berechnen compares this value with 25600, doubled for married or partnered savers, to
        /// decide whether the housing premium applies.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double zuVersteuerndesEinkommen
        {
            get { return this.zvEk; }
            set
            {
                if (value != this.zvEk)
                {
                    this.zvEk = value;
                    this.OnPropertyChanged("zuVersteuerndesEinkommen");
                }
            }
        }
        private double zvEk;

        /// <summary>
        /// Berechnen computes Praemie for each savings year only when this is true.
        /// </summary>
        [XMLParser(0, 1)]
        public bool Wohnungsbaupraemie
        {
            get { return this.wohnungsbaupraemie; }
            set
            {
                if (value != this.wohnungsbaupraemie)
                {
                    this.wohnungsbaupraemie = value;
                    this.OnPropertyChanged("Wohnungsbaupraemie");
                }
            }
        }
        private bool wohnungsbaupraemie;

        /// <summary>
        /// Berechnen only checks whether this value counts as married or partnership. That case
        /// doubles both the income limit and the premium base.
        /// </summary>
        [XMLParser(0, 1)]
        public eFamilienstand Familienstand
        {
            get { return this.familienstand; }
            set
            {
                if (value != this.familienstand)
                {
                    this.familienstand = value;
                    this.OnPropertyChanged("Familienstand");
                }
            }
        }
        private eFamilienstand familienstand = eFamilienstand.ledig;

        /// <summary>
        /// The contract sum. Berechnen subtracts the final savings balance from it to get the loan
        /// share and applies MindestSparguthaben to it.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Bausparsumme
        {
            get { return this.bausparsumme; }
            set
            {
                if (this.bausparsumme != value)
                {
                    this.bausparsumme = value;
                    this.OnPropertyChanged("Bausparsumme");
                }
            }
        }
        private double bausparsumme;

        /// <summary>
        /// Yearly rate on the savings balance, which Berechnen divides by 12 for each month.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double GuthabenZinssatz
        {
            get { return this.guthabenZinssatz; }
            set
            {
                if (value != this.guthabenZinssatz)
                {
                    this.guthabenZinssatz = value;
                    this.OnPropertyChanged("GuthabenZinssatz");
                }
            }
        }
        private double guthabenZinssatz;

        /// <summary>
        /// Deposited in every monthly row, including the last one.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double Sparbeitrag
        {
            get { return this.sparbeitrag; }
            set
            {
                if (value != this.sparbeitrag)
                {
                    this.sparbeitrag = value;
                    this.OnPropertyChanged("Sparbeitrag");
                }
            }
        }
        private double sparbeitrag;

        [XMLParser(0, 1)]
        public eEinzahlungsart Einzahlungsart
        {
            get { return this.einzahlungsart; }
            set
            {
                if (value != this.einzahlungsart)
                {
                    this.einzahlungsart = value;
                    this.OnPropertyChanged("Einzahlungsart");
                }
            }
        }
        private eEinzahlungsart einzahlungsart = eEinzahlungsart.nachschüssig;

        /// <summary>
        /// DateTime.MinValue, as set by Clear, makes Berechnen start on the current day.
        /// </summary>
        [XMLParser(0, 1)]
        public DateTime ErsteSparrate
        {
            get { return this.ersteSparrate; }
            set
            {
                if (value != this.ersteSparrate)
                {
                    this.ersteSparrate = value;
                    this.OnPropertyChanged("ErsteSparrate");
                }
            }
        }
        private DateTime ersteSparrate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        /// <summary>
        /// Its MonateGesamt sets how many monthly rows Berechnen creates.
        /// </summary>
        [XMLParser(0, 1)]
        public Alter SparDauer
        {
            get { return this.sparDauer; }
            set
            {
                if (value != this.sparDauer)
                {
                    this.sparDauer = value;
                    this.OnPropertyChanged("SparDauer");
                }
            }
        }
        private Alter sparDauer;

        /// <summary>
        /// Charged once, in the first savings month.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double AbschlussgebuehrInEuro
        {
            get { return this.abschlussgebuehrInEuro; }
            set
            {
                if (this.abschlussgebuehrInEuro != value)
                {
                    this.abschlussgebuehrInEuro = value;
                    this.OnPropertyChanged("AbschlussgebuehrInEuro");
                }
            }
        }
        private double abschlussgebuehrInEuro;

        /// <summary>
        /// Charged in the first month and in each January. Zero means no account fee.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double KontofuehrungeGebuehr
        {
            get { return this.kontofuehrungGebuehr; }
            set
            {
                if (value != this.kontofuehrungGebuehr)
                {
                    this.kontofuehrungGebuehr = value;
                    this.OnPropertyChanged("KontofuehrungeGebuehr");
                }
            }
        }
        private double kontofuehrungGebuehr;

        /// <summary>
        /// Percent of Bausparsumme that the final balance must reach. Below it, Berechnen sets a
        /// warning text.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double MindestSparguthaben
        {
            get { return this.mindestSparguthaben; }
            set
            {
                // The value is passed by reference to CheckMinMax with 100 first, so both the
                // change check and the stored value use whatever that call leaves in it.
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != this.mindestSparguthaben)
                {
                    this.mindestSparguthaben = value;
                    this.OnPropertyChanged("MindestSparguthaben");
                }
            }
        }
        private double mindestSparguthaben;

        /// <summary>
        /// Berechnen uses this rate for the loan, while BerechneBreakEvenZins replaces it in the
        /// loan calculator with its own trial rates.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double DarlehensZinssatz
        {
            get { return this.darlehensZinssatz; }
            set
            {
                if (value != this.darlehensZinssatz)
                {
                    this.darlehensZinssatz = value;
                    this.OnPropertyChanged("DarlehensZinssatz");
                }
            }
        }
        private double darlehensZinssatz;

        /// <summary>
        /// This percentage is used twice: it raises the amount borrowed and is passed on as
        /// Disagio.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double DarlehensGebuehr
        {
            get { return this.darlehensGebuehr; }
            set
            {
                if (this.darlehensGebuehr != value)
                {
                    this.darlehensGebuehr = value;
                    this.OnPropertyChanged("DarlehensGebuehr");
                }
            }
        }
        private double darlehensGebuehr;

        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double DarlehensauszahlungProzent
        {
            get { return this.darlehensauszahlungProzent; }
            set
            {
                if (this.darlehensauszahlungProzent != value)
                {
                    this.darlehensauszahlungProzent = value;
                    this.OnPropertyChanged("DarlehensauszahlungProzent");
                }
            }
        }
        private double darlehensauszahlungProzent;

        /// <summary>
        /// Handed to the loan calculator as Annuitaet, so the term follows from this fixed rate.
        /// </summary>
        [XMLParser(0, 1, WriteIfDefaultValue = false)]
        public double DarlehensRate
        {
            get { return this.darlehensRate; }
            set
            {
                if (value != this.darlehensRate)
                {
                    this.darlehensRate = value;
                    this.OnPropertyChanged("DarlehensRate");
                }
            }
        }
        private double darlehensRate;

        /// <summary>
        /// MemberwiseClone already copies every field, including the premium, family-status and
        /// income inputs that are not reassigned below.
        /// </summary>
        public BausparRechnerEingaben DeepCopy()
        {
            BausparRechnerEingaben kopie = (BausparRechnerEingaben)this.MemberwiseClone();
            kopie.Beschriftung = this.beschriftung;
            kopie.Bausparsumme = this.bausparsumme;
            kopie.GuthabenZinssatz = this.guthabenZinssatz;
            kopie.KontofuehrungeGebuehr = this.kontofuehrungGebuehr;
            kopie.AbschlussgebuehrInEuro = this.abschlussgebuehrInEuro;
            kopie.Sparbeitrag = this.sparbeitrag;
            // SparDauer gets its own copy so that the clone and the original do not share one
            // Alter. The other assignments write values the clone already holds.
            kopie.SparDauer = this.sparDauer.DeepCopy();
            kopie.ErsteSparrate = this.ersteSparrate;
            kopie.DarlehensauszahlungProzent = this.darlehensauszahlungProzent;
            kopie.DarlehensGebuehr = this.darlehensGebuehr;
            kopie.DarlehensRate = this.darlehensRate;
            kopie.DarlehensZinssatz = this.darlehensZinssatz;
            return kopie;
        }
    }
}

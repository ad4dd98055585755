/*
 * Holds a person's education data as bindable properties: school leaving level, training type and
 * two completion flags. Each setter stores the value and raises OnPropertyChanged with the
 * property's own name, but only when the value actually differs, so repeated assignments notify no
 * one. DeepCopy gives a separate copy that can be edited on its own.
 */
namespace Finanzplaner.Allgemein
{
    using Finanzplaner.ViewModel;
    using Finanzplaner.Allgemein;
    using Finanzplaner.Kundenverwaltung;

    public class Ausbildung : ViewModelBase, IDeepCopy<Ausbildung>
    {
        public Ausbildung()
        {
        }

        private eSchulabschluss schulabschluss;
        [XMLParser]
        public eSchulabschluss Schulabschluss
        {
            get
            {
                return this.schulabschluss;
            }
            set
            {
                // The inequality check stops bound views from getting a change event when the same
                // value is written again. The string passed must match the property name or
                // bindings to it will not refresh.
                if (value != this.schulabschluss)
                {
                    this.schulabschluss = value;
                    OnPropertyChanged("Schulabschluss");
                }
            }
        }

        private eAusbildung ausbildungsTyp;
        [XMLParser]
        public eAusbildung AusbildungsTyp
        {
            get
            {
                return this.ausbildungsTyp;
            }
            set
            {
                if (value != this.ausbildungsTyp)
                {
                    this.ausbildungsTyp = value;
                    OnPropertyChanged("AusbildungsTyp");
                }
            }
        }

        private bool abgeschlosseneBerufsausbildung;
        [XMLParser]
        public bool AbgeschlosseneBerufsausbildung
        {
            get
            {
                return this.abgeschlosseneBerufsausbildung;
            }
            set
            {
                if (this.abgeschlosseneBerufsausbildung != value)
                {
                    this.abgeschlosseneBerufsausbildung = value;
                    OnPropertyChanged("AbgeschlosseneBerufsausbildung");
                }
            }
        }

        private bool abgeschlossenesStudium;
        [XMLParser]
        public bool AbgeschlossenesStudium
        {
            get
            {
                return this.abgeschlossenesStudium;
            }
            set
            {
                if (this.abgeschlossenesStudium != value)
                {
                    this.abgeschlossenesStudium = value;
                    OnPropertyChanged("AbgeschlossenesStudium");
                }
            }
        }

        public Ausbildung DeepCopy()
        {
            // MemberwiseClone copies every field, and that is enough here because all four fields
            // are enums or bools. The clone then has the base class's ClearEventHandlers and
            // RemoveEventHandlers run on it, so whatever those reset is reset on the copy and not
            // on the original.
            Ausbildung retVal = (Ausbildung)this.MemberwiseClone();
            retVal.ClearEventHandlers();
            retVal.RemoveEventHandlers();
            return retVal;
        }
    }
}

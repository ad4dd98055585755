/*
 * Records six yes/no flags about which legal documents and powers of attorney a person has, as
 * bindable properties. Each setter raises OnPropertyChanged with its own property name, and only
 * on an actual change. DeepCopy yields a copy that can be edited on its own.
 */
namespace Finanzplaner.Allgemein
{
    using Finanzplaner.ViewModel;

    public class VorhandeneVollmachten : ViewModelBase, IDeepCopy<VorhandeneVollmachten>
    {
        private bool vorsorgevollmachtVorhanden;
        [XMLParser()]
        public bool VorsorgevollmachtVorhanden
        {
            get { return this.vorsorgevollmachtVorhanden; }
            set
            {
                // Comparing before assigning suppresses events for repeated values, so bound views
                // react only to real changes.
                if (value != this.vorsorgevollmachtVorhanden)
                {
                    vorsorgevollmachtVorhanden = value;
                    // The event name must match the property name exactly, or bindings to this
                    // property do not refresh.
                    OnPropertyChanged("VorsorgevollmachtVorhanden");
                }
            }
        }

        private bool patientenverfuegungVorhanden;
        [XMLParser()]
        public bool PatientenverfuegungVorhanden
        {
            get { return this.patientenverfuegungVorhanden; }
            set
            {
                if (value != this.patientenverfuegungVorhanden)
                {
                    patientenverfuegungVorhanden = value;
                    OnPropertyChanged("PatientenverfuegungVorhanden");
                }
            }
        }

        private bool betreuungsverfuegungVorhanden;
        [XMLParser()]
        public bool BetreuungsverfuegungVorhanden
        {
            get { return this.betreuungsverfuegungVorhanden; }
            set
            {
                if (value != this.betreuungsverfuegungVorhanden)
                {
                    betreuungsverfuegungVorhanden = value;
                    OnPropertyChanged("BetreuungsverfuegungVorhanden");
                }
            }
        }

        private bool testamentVorhanden;
        [XMLParser()]
        public bool TestamentVorhanden
        {
            get { return this.testamentVorhanden; }
            set
            {
                if (value != this.testamentVorhanden)
                {
                    testamentVorhanden = value;
                    OnPropertyChanged("TestamentVorhanden");
                }
            }
        }

        private bool unternehmervollmacht;
        [XMLParser()]
        public bool Unternehmervollmacht
        {
            get
            {
                return this.unternehmervollmacht;
            }
            set
            {
                // Same rule written as an early return; the behaviour matches the other setters.
                if (this.unternehmervollmacht == value) return;
                this.unternehmervollmacht = value;
                OnPropertyChanged("Unternehmervollmacht");
            }
        }

        private bool sorgerechtsverfuegung;
        [XMLParser()]
        public bool Sorgerechtsverfuegung
        {
            get
            {
                return this.sorgerechtsverfuegung;
            }
            set
            {
                if (value == this.sorgerechtsverfuegung) return;
                this.sorgerechtsverfuegung = value;
                OnPropertyChanged("Sorgerechtsverfuegung");
            }
        }

        public VorhandeneVollmachten DeepCopy()
        {
            // MemberwiseClone copies all six bool fields, so the copy shares no mutable data with
            // the original. The clone then has the base class's ClearEventHandlers and
            // RemoveEventHandlers run on it, so whatever those reset is reset on the copy and not
            // on the original.
            VorhandeneVollmachten retVal = (VorhandeneVollmachten)this.MemberwiseClone();
            retVal.ClearEventHandlers();
            retVal.RemoveEventHandlers();
            return retVal;
        }
    }
}

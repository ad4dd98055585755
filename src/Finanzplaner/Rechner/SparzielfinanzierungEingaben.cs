/*
 * Holds the inputs of the savings-goal calculation as a bindable object and reports each change to
 * listeners. Each plain property stores its value in a backing field and raises PropertyChanged
 * only when the new value differs. The two SteuerEingaben objects are wired up so that their own
 * change events come out of this object under the same property name. DeepCopy gives an
 * independent copy with its own tax objects. Clear resets the inputs in place, so existing
 * subscriptions stay.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner.TabellenRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the savings-goal calculator: the payout wanted (monthly rate over a number of years,
    /// a one-off payment, the capital left at the end), the years until the payout starts, the returns,
    /// taxes and inflation of both phases, and what is already saved.
    /// </summary>
    public sealed class SparzielfinanzierungEingaben : ViewModelBase, IDeepCopy<SparzielfinanzierungEingaben>
    {
        /// <summary>
        /// This field has no initialiser, so it holds the enum's zero value until a setter or Clear
        /// assigns a scenario.
        /// </summary>
        private eSparzielfinanzierung _Finanzierungsart;
        /// <summary>
        /// These initialisers hold the same start values that Clear assigns again, for example 18
        /// years until the payout and 5 years of payout.
        /// </summary>
        private int _DauerBisAuzahlungsbeginn_Jahre = 18;
        private int _GewuenschteAuszahlungsdauer_Jahre = 5;
        private double _GewuenschteRateMtl = 500.0;
        private double _Einmalauszahlung;
        private double _VerbleibendesKapital;
        private double _RenditeAnsparphase = 3.0;
        private double _RenditeAuszahlungsphase = 2.0;
        private double _Inflationsrate = 2.0;
        private double _VorhandeneEinmalanlge;
        private double _DynamikErhoehung;
        /// <summary>
        /// With the start value 1, an increase set in DynamikErhoehung applies every year.
        /// DynamikErhoehung itself starts at 0, so there is no increase until one is entered.
        /// </summary>
        private int _DynamikAnzahlJahre = 1;
        private double _zuVersteuerendesEinkommen;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _Notizen = "";
        private SteuerEingaben _SteuerangabenAnsparphase;
        private SteuerEingaben _SteuerangabenAuszahlungsphase;

        /// <summary>
        /// The tax objects are assigned through the setters, not the fields, so this object
        /// subscribes to their change events from the start.
        /// </summary>
        public SparzielfinanzierungEingaben()
        {
            SteuerangabenAnsparphase = new SteuerEingaben();
            SteuerangabenAuszahlungsphase = new SteuerEingaben();
        }

        /// <summary>
        /// Goal (education, savings goal, retirement); chooses the texts.
        /// </summary>
        [XMLParser]
        public eSparzielfinanzierung Finanzierungsart
        {
            get { return _Finanzierungsart; }
            set
            {
                if (_Finanzierungsart != value)
                {
                    _Finanzierungsart = value;
                    // The names are passed as string literals. Each must match its property name
                    // exactly, or a view bound to that property gets no update.
                    OnPropertyChanged("Finanzierungsart");
                }
            }
        }

        /// <summary>
        /// Years from today until the first payout.
        /// </summary>
        [XMLParser]
        public int DauerBisAuzahlungsbeginn_Jahre
        {
            get { return _DauerBisAuzahlungsbeginn_Jahre; }
            set
            {
                // The check skips notification when an equal value is set again. A repeated
                // assignment, for example from Clear, therefore starts no recalculation.
                if (_DauerBisAuzahlungsbeginn_Jahre != value)
                {
                    _DauerBisAuzahlungsbeginn_Jahre = value;
                    OnPropertyChanged("DauerBisAuzahlungsbeginn_Jahre");
                }
            }
        }

        [XMLParser]
        public int GewuenschteAuszahlungsdauer_Jahre
        {
            get { return _GewuenschteAuszahlungsdauer_Jahre; }
            set
            {
                if (_GewuenschteAuszahlungsdauer_Jahre != value)
                {
                    _GewuenschteAuszahlungsdauer_Jahre = value;
                    OnPropertyChanged("GewuenschteAuszahlungsdauer_Jahre");
                }
            }
        }

        /// <summary>
        /// Monthly payout wanted, in today's money.
        /// </summary>
        [XMLParser]
        public double GewuenschteRateMtl
        {
            get { return _GewuenschteRateMtl; }
            set
            {
                // Doubles are compared with exact equality, so any difference at all, even in the
                // last digit, counts as a change.
                if (_GewuenschteRateMtl != value)
                {
                    _GewuenschteRateMtl = value;
                    OnPropertyChanged("GewuenschteRateMtl");
                }
            }
        }

        /// <summary>
        /// One-off payout at the start of the payout phase, in today's money.
        /// </summary>
        [XMLParser]
        public double Einmalauszahlung
        {
            get { return _Einmalauszahlung; }
            set
            {
                if (_Einmalauszahlung != value)
                {
                    _Einmalauszahlung = value;
                    OnPropertyChanged("Einmalauszahlung");
                }
            }
        }

        /// <summary>
        /// Capital left at the end of the payout phase, in today's money.
        /// </summary>
        [XMLParser]
        public double VerbleibendesKapital
        {
            get { return _VerbleibendesKapital; }
            set
            {
                if (_VerbleibendesKapital != value)
                {
                    _VerbleibendesKapital = value;
                    OnPropertyChanged("VerbleibendesKapital");
                }
            }
        }

        /// <summary>
        /// Return p. a. in percent while saving.
        /// </summary>
        [XMLParser]
        public double RenditeAnsparphase
        {
            get { return _RenditeAnsparphase; }
            set
            {
                if (_RenditeAnsparphase != value)
                {
                    _RenditeAnsparphase = value;
                    OnPropertyChanged("RenditeAnsparphase");
                }
            }
        }

        /// <summary>
        /// Return p. a. in percent while paying out.
        /// </summary>
        [XMLParser]
        public double RenditeAuszahlungsphase
        {
            get { return _RenditeAuszahlungsphase; }
            set
            {
                if (_RenditeAuszahlungsphase != value)
                {
                    _RenditeAuszahlungsphase = value;
                    OnPropertyChanged("RenditeAuszahlungsphase");
                }
            }
        }

        [XMLParser]
        public double Inflationsrate
        {
            get { return _Inflationsrate; }
            set
            {
                if (_Inflationsrate != value)
                {
                    _Inflationsrate = value;
                    OnPropertyChanged("Inflationsrate");
                }
            }
        }

        /// <summary>
        /// Capital already saved today.
        /// </summary>
        [XMLParser]
        public double VorhandeneEinmalanlge
        {
            get { return _VorhandeneEinmalanlge; }
            set
            {
                if (_VorhandeneEinmalanlge != value)
                {
                    _VorhandeneEinmalanlge = value;
                    OnPropertyChanged("VorhandeneEinmalanlge");
                }
            }
        }

        /// <summary>
        /// Increase of the savings rate in percent.
        /// </summary>
        [XMLParser]
        public double DynamikErhoehung
        {
            get { return _DynamikErhoehung; }
            set
            {
                if (_DynamikErhoehung != value)
                {
                    _DynamikErhoehung = value;
                    OnPropertyChanged("DynamikErhoehung");
                }
            }
        }

        /// <summary>
        /// Years between two increases.
        /// </summary>
        [XMLParser]
        public int DynamikAnzahlJahre
        {
            get { return _DynamikAnzahlJahre; }
            set
            {
                if (_DynamikAnzahlJahre != value)
                {
                    _DynamikAnzahlJahre = value;
                    OnPropertyChanged("DynamikAnzahlJahre");
                }
            }
        }

        [XMLParser]
        public double zuVersteuerendesEinkommen
        {
            get { return _zuVersteuerendesEinkommen; }
            set
            {
                if (_zuVersteuerendesEinkommen != value)
                {
                    _zuVersteuerendesEinkommen = value;
                    OnPropertyChanged("zuVersteuerendesEinkommen");
                }
            }
        }

        [XMLParser]
        public string Notizen
        {
            get { return _Notizen; }
            set
            {
                // Strings are compared by value here, so setting equal text from a different
                // string instance raises no event.
                if (_Notizen != value)
                {
                    _Notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        [XMLParser]
        public SteuerEingaben SteuerangabenAnsparphase
        {
            get { return _SteuerangabenAnsparphase; }
            set
            {
                // The setters for the two tax objects have no equality check and notify on every
                // assignment, null included. A null value is stored but not subscribed to.
                _SteuerangabenAnsparphase = value;
                // This subscription is what lets a change inside the tax inputs reach listeners of
                // this object, through Unterobjekt_PropertyChanged.
                if (value != null) value.PropertyChanged += Unterobjekt_PropertyChanged;
                OnPropertyChanged("SteuerangabenAnsparphase");
            }
        }

        [XMLParser]
        public SteuerEingaben SteuerangabenAuszahlungsphase
        {
            get { return _SteuerangabenAuszahlungsphase; }
            set
            {
                _SteuerangabenAuszahlungsphase = value;
                if (value != null) value.PropertyChanged += Unterobjekt_PropertyChanged;
                OnPropertyChanged("SteuerangabenAuszahlungsphase");
            }
        }

        /// <summary>
        /// A change inside a sub-object is passed on, so that the view model recalculates.
        /// </summary>
        private void Unterobjekt_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The sub-object's property name is passed on unchanged. A listener therefore cannot
            // tell from the event which of the two tax objects changed, or whether the name
            // belongs to this class at all.
            OnPropertyChanged(e.PropertyName);
        }

        public SparzielfinanzierungEingaben DeepCopy()
        {
            // MemberwiseClone copies all fields in one step. The value fields and the string carry
            // over as they are, while the two SteuerEingaben references would still point at the
            // original's objects.
            var copy = (SparzielfinanzierungEingaben)MemberwiseClone();
            copy.ClearEventHandlers();
            // Going through the setter subscribes the copy to its own new tax object, so a change
            // to the copy's tax inputs is raised by the copy and not by the original.
            copy.SteuerangabenAnsparphase = SteuerangabenAnsparphase.DeepCopy();
            copy.SteuerangabenAuszahlungsphase = SteuerangabenAuszahlungsphase.DeepCopy();
            return copy;
        }

        /// <summary>
        /// Puts the plain inputs back to their start values; the tax inputs are cleared.
        /// </summary>
        public void Clear()
        {
            // Clear resets in place rather than building a new object, so bindings and the tax
            // subscriptions made in the constructor stay valid.
            Finanzierungsart = eSparzielfinanzierung.Ausbildungsfinanzierung;
            DauerBisAuzahlungsbeginn_Jahre = 18;
            GewuenschteAuszahlungsdauer_Jahre = 5;
            GewuenschteRateMtl = 500.0;
            Einmalauszahlung = 0.0;
            VerbleibendesKapital = 0.0;
            RenditeAnsparphase = 3.0;
            RenditeAuszahlungsphase = 2.0;
            Inflationsrate = 2.0;
            VorhandeneEinmalanlge = 0.0;
            DynamikErhoehung = 0.0;
            DynamikAnzahlJahre = 1;
            // The tax objects are cleared in place by their own Clear. Their change events reach
            // this object's listeners through the forwarding handler.
            SteuerangabenAnsparphase.Clear();
            SteuerangabenAuszahlungsphase.Clear();
        }
    }
}

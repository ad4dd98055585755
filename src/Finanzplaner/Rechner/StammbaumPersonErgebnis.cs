/*
 * Holds the per-person result data of the family tree. It covers position (X, Y), background
 * colours, status flags, the share as AnteilZaehler over AnteilNenner, Erbordnung, Generation,
 * Steuerklasse and allowances. Read-only properties turn these values into display strings, so
 * they depend on the flags and the share having been set consistently first. Only some setters
 * raise PropertyChanged, and the two share setters also announce AnteilString; flags, colours,
 * position and tax values are stored silently. StammbaumPerson writes VollerName into this object
 * and copies it through DeepCopy.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public class StammbaumPersonErgebnis : ViewModelBase
    {
        int _HelpID;
        double _X;
        fpColor _BackgroundColor;
        string _BackgroundColorOnline;

        public StammbaumPersonErgebnis()
        {
        }

        /// <summary>
        /// Integer-valued, unlike the double X, and stored in _HelpID.
        /// </summary>
        public int Y
        {
            get => _HelpID;
            set => _HelpID = value;
        }

        public double X
        {
            get => _X;
            set => _X = value;
        }

        public fpColor BackgroundColor
        {
            get => _BackgroundColor;
            set => _BackgroundColor = value;
        }

        /// <summary>
        /// Pure negation of IsSchwiegerVerhaeltnisZuErblasser with no storage of its own.
        /// </summary>
        public bool IsVerwandt
        {
            get => !IsSchwiegerVerhaeltnisZuErblasser;
        }

        public string BackgroundColorOnline
        {
            get => _BackgroundColorOnline;
            set => _BackgroundColorOnline = value;
        }

        bool _IsErblasser;
        /// <summary>
        /// Stored separately from IsTot and IsAusschlagend and not derived from them. The string
        /// properties read both, so whoever fills this object has to keep them consistent.
        /// </summary>
        bool _IsTotOderAusschlagend;
        bool _IsTot;
        bool _IsAusschlagend;
        eStammbaumPersonZustand _Zustand;
        bool _IsSchwiegerVerhaeltnisZuKunde;
        bool _IsSchwiegerVerhaeltnisZuErblasser;
        bool _IsVerheiratet;

        public bool IsErblasser
        {
            get => _IsErblasser;
            set => _IsErblasser = value;
        }

        public bool IsTotOderAusschlagend
        {
            get => _IsTotOderAusschlagend;
            set => _IsTotOderAusschlagend = value;
        }

        public bool IsTot
        {
            get => _IsTot;
            set => _IsTot = value;
        }

        public bool IsAusschlagend
        {
            get => _IsAusschlagend;
            set => _IsAusschlagend = value;
        }

        public eStammbaumPersonZustand Zustand
        {
            get => _Zustand;
            set => _Zustand = value;
        }

        public bool IsSchwiegerVerhaeltnisZuKunde
        {
            get => _IsSchwiegerVerhaeltnisZuKunde;
            set => _IsSchwiegerVerhaeltnisZuKunde = value;
        }

        public bool IsSchwiegerVerhaeltnisZuErblasser
        {
            get => _IsSchwiegerVerhaeltnisZuErblasser;
            set => _IsSchwiegerVerhaeltnisZuErblasser = value;
        }

        public bool IsVerheiratet
        {
            get => _IsVerheiratet;
            set => _IsVerheiratet = value;
        }

        /// <summary>
        /// Copies the names, share, Erbordnung, Generation, the listed flags and the tax values. X,
        /// Y, both colours, Zustand, PathToErblasser, Erbfolgerelevant,
        /// PflichtteilObwohlBerlinerTestament and VerwandschaftsverhaeltnisDetailZuKunde start at
        /// their defaults in the copy. The initializer runs the notifying setters on the new
        /// object.
        /// </summary>
        public StammbaumPersonErgebnis DeepCopy()
        {
            return new StammbaumPersonErgebnis()
            {
                VerwandschaftsverhaeltnisDetail = this.VerwandschaftsverhaeltnisDetail,
                VollerName = this.VollerName,
                Erbordnung = this.Erbordnung,
                Generation = this.Generation,
                AnteilNenner = this.AnteilNenner,
                AnteilZaehler = this.AnteilZaehler,
                IsErblasser = this.IsErblasser,
                IsAusschlagend = this.IsAusschlagend,
                IsSchwiegerVerhaeltnisZuErblasser = this.IsSchwiegerVerhaeltnisZuErblasser,
                IsSchwiegerVerhaeltnisZuKunde = this.IsSchwiegerVerhaeltnisZuKunde,
                IsTot = this.IsTot,
                IsTotOderAusschlagend = this.IsTotOderAusschlagend,
                IsVerheiratet = this.IsVerheiratet,
                
                Steuerklasse = this.Steuerklasse,
                Freibetrag = this.Freibetrag,

                Versorgungsfreibetrag = this.Versorgungsfreibetrag
               
            };
        }

        /// <summary>
        /// Empty for the Erblasser. When numerator and denominator are both non-zero and
        /// IsTotOderAusschlagend is false, it shows class and allowance: Steuerklasse 1 with
        /// Freibetrag 400000 gives "StKl: 1 FB: 400T€". Otherwise it shows "(vor)verstorben" if
        /// IsTot, else "Erbe ausgeschlagen" if IsAusschlagend, else an empty string.
        /// </summary>
        public string SteuerklasseFreibetragString
        {
            get
            {
                string retStr = "";

                if (IsErblasser == false)
                {
                    if (AnteilNenner != 0)
                    {
                        if (AnteilZaehler != 0 && !IsTotOderAusschlagend)
                        {
                            // The int cast truncates toward zero, so 20500 becomes 20 rather than
                            // being rounded.
                            int tsd = (int)(Freibetrag / 1000);
                            // The "#,##0" format only inserts group separators from 1000 upward,
                            // so small values print as plain digits.
                            retStr = "StKl: " + Steuerklasse.ToString("#,##0") + " FB: " + tsd.ToString() + "T€";
                        }
                        else
                        {
                            if (IsTot) retStr = "(vor)verstorben";
                            else if (IsAusschlagend) retStr = "Erbe ausgeschlagen";
                        }
                    }
                    else
                    {
                        if (IsTot) retStr = "(vor)verstorben";
                        else if (IsAusschlagend) retStr = "Erbe ausgeschlagen";
                    }
                }

                return retStr;
            }
        }

        int _Steuerklasse;
        double _Freibetrag;
        double _Versorgungsfreibetrag;

        public int Steuerklasse
        {
            get => _Steuerklasse;
            set => _Steuerklasse = value;
        }

        public double Freibetrag
        {
            get => _Freibetrag;
            set => _Freibetrag = value;
        }

        public double Versorgungsfreibetrag
        {
            get => _Versorgungsfreibetrag;
            set => _Versorgungsfreibetrag = value;
        }

        /// <summary>
        /// Finds the largest common divisor of numerator and denominator among 1 to 19. If it is
        /// above 1, the text shows the reduced fraction followed by the stored one, so 2/8 gives
        /// "1/4 = 2/8" while 3/7 stays "3/7". Divisors of 20 or more are not tried, so 21/42 is
        /// reduced only by 7, to "3/6 = 21/42". When IsTotOderAusschlagend is set, the same text is
        /// wrapped in parentheses.
        /// </summary>
        public string AnteilString
        {
            get
            {
                int gcGeundAnteileAlle = 1;

                // The loop runs before the zero checks; i starts at 1, so the modulo never divides
                // by zero, and a denominator of 0 is divisible by every i.
                for (int i = 1; i < 20; i++)
                {
                    if ((this.AnteilNenner % i) == 0)
                    {
                        if ((this.AnteilZaehler % i) == 0)
                        {
                            gcGeundAnteileAlle = i;
                        }
                    }
                }

                if (IsErblasser) return "";
         
                if (this.AnteilNenner == 0 || this.AnteilZaehler == 0) return "--";

                if (this.IsTotOderAusschlagend)
                {
                    if (gcGeundAnteileAlle == 1)
                        return "(" + AnteilZaehler.ToString() + "/" + AnteilNenner.ToString() + ")";
                    else
                        return "(" + (AnteilZaehler / gcGeundAnteileAlle).ToString() +
                            "/" + (AnteilNenner / gcGeundAnteileAlle).ToString() +
                            " = " + AnteilZaehler.ToString() + "/" + AnteilNenner.ToString() + ")";
                }
                else
                {
                    if (gcGeundAnteileAlle == 1)
                        return AnteilZaehler.ToString() + "/" + AnteilNenner.ToString();
                    else
                        return (AnteilZaehler / gcGeundAnteileAlle).ToString() +
                            "/" + (AnteilNenner / gcGeundAnteileAlle).ToString() +
                            " = " + AnteilZaehler.ToString() + "/" + AnteilNenner.ToString();
                }
            }
        }

        bool _PflichtteilObwohlBerlinerTestament;

        /// <summary>
        /// Stored without notification; when true it overrides every other rule in
        /// AnteilStringPflichtteil.
        /// </summary>
        public bool PflichtteilObwohlBerlinerTestament
        {
            get { return _PflichtteilObwohlBerlinerTestament; }
            set
            {
                if (value != _PflichtteilObwohlBerlinerTestament)
                {
                    _PflichtteilObwohlBerlinerTestament = value;
                }
            }
        }

        /// <summary>
        /// The first matching check wins. The PflichtteilObwohlBerlinerTestament flag yields "Ja"
        /// even for the Erblasser, and the Erblasser otherwise gets an empty string. Erbordnung
        /// above 2 gives "Nein", Erbordnung 2 gives "Nein" unless Generation is -1, and a zero
        /// share gives "Nein". Example: Erbordnung 2, Generation -1 and share 1/2 end at "Ja"; the
        /// same with Generation 0 stops at "Nein".
        /// </summary>
        public string AnteilStringPflichtteil
        {
            get
            {
                if (PflichtteilObwohlBerlinerTestament) return "Ja";
                if (IsErblasser) return "";
                if (this.Erbordnung > 2) return "Nein";
                if (this.Erbordnung == 2)
                {
                    if (this.Generation != -1) return "Nein";
                }

                if (this.AnteilNenner == 0 || this.AnteilZaehler == 0) return "Nein";
                return "Ja";
            }
        }

        int _AnteilZaehler;

        public int AnteilZaehler
        {
            get => _AnteilZaehler;
            set
            {
                if (value != _AnteilZaehler)
                {
                    _AnteilZaehler = value;
                    OnPropertyChanged(nameof(AnteilZaehler));
                    // AnteilString is computed from this value, so it is announced as changed as
                    // well.
                    OnPropertyChanged(nameof(AnteilString));
                }
            }
        }

        /// <summary>
        /// Returns the quotient as a fraction of one, so 1 over 4 gives 0.25. A zero numerator or
        /// denominator returns 0.0 without dividing.
        /// </summary>
        public double AnteilInProzent
        {
            get
            {
                if (this._AnteilNenner == 0 || this._AnteilZaehler == 0) return 0.0;
                else return (double)this._AnteilZaehler / (double)this._AnteilNenner;
            }
        }


        /// <summary>
        /// Starts as an empty list. The setter notifies only when a different list object is
        /// assigned, not when entries inside the list change.
        /// </summary>
        List<eStammbaumHelper> _PathToErblasser = new List<eStammbaumHelper>();

        public List<eStammbaumHelper> PathToErblasser
        {
            get { return _PathToErblasser; }
            set
            {
                if (value != _PathToErblasser)
                {
                    _PathToErblasser = value;
                    OnPropertyChanged(nameof(PathToErblasser));
                }
            }
        }

        int _AnteilNenner;

        public int AnteilNenner
        {
            get => _AnteilNenner;
            set
            {
                if (value != _AnteilNenner)
                {
                    _AnteilNenner = value;
                    OnPropertyChanged(nameof(AnteilNenner));
                    // Same reason as in AnteilZaehler: AnteilString depends on the denominator
                    // too.
                    OnPropertyChanged(nameof(AnteilString));
                }
            }
        }

        int _Erbordnung;

        public int Erbordnung
        {
            get { return _Erbordnung; }
            set
            {
                if (value != _Erbordnung)
                {
                    _Erbordnung = value;
                    OnPropertyChanged(nameof(Erbordnung));
                }
            }
        }

        /// <summary>
        /// Written by StammbaumPerson.AnonymenNameUebernehmen whenever that person's name or
        /// anonymity changes.
        /// </summary>
        string _VollerName = "";

        public string VollerName
        {
            get { return _VollerName; }
            set
            {
                if (value != _VollerName)
                {
                    _VollerName = value;
                    OnPropertyChanged(nameof(VollerName));
                }
            }
        }
        

        int _Generation;

        public int Generation
        {
            get { return _Generation; }
            set
            {
                if (value != _Generation)
                {
                    _Generation = value;
                    OnPropertyChanged(nameof(Generation));
                }
            }
        }

        bool _Erbfolgerelevant;
        public bool Erbfolgerelevant
        {
            get => _Erbfolgerelevant;
            set
            {
                if (value != _Erbfolgerelevant)
                {
                    _Erbfolgerelevant = value;
                    OnPropertyChanged(nameof(Erbfolgerelevant));
                }
            }
        }

        eVerwandschaftsverhaeltnisDetail _VerwandschaftsverhaeltnisDetail;

        public eVerwandschaftsverhaeltnisDetail VerwandschaftsverhaeltnisDetail
        {
            get { return _VerwandschaftsverhaeltnisDetail; }
            set
            {
                if (value != _VerwandschaftsverhaeltnisDetail)
                {
                    _VerwandschaftsverhaeltnisDetail = value;
                    OnPropertyChanged(nameof(VerwandschaftsverhaeltnisDetail));
                }
            }
        }

        eVerwandschaftsverhaeltnisDetail _VerwandschaftsverhaeltnisDetailZuKunde;

        public eVerwandschaftsverhaeltnisDetail VerwandschaftsverhaeltnisDetailZuKunde
        {
            get { return _VerwandschaftsverhaeltnisDetailZuKunde; }
            set
            {
                if (value != _VerwandschaftsverhaeltnisDetailZuKunde)
                {
                    _VerwandschaftsverhaeltnisDetailZuKunde = value;
                    OnPropertyChanged(nameof(VerwandschaftsverhaeltnisDetailZuKunde));
                }
            }
        }
    }
}

/*
 * Holds the inputs of a suitability check as change-notifying view-model properties: one root
 * object with its own scalar inputs and three child objects (Erfahrungen, Ziele,
 * FinanzielleVerhaeltnisse). Each setter compares the new value with the stored one and raises
 * PropertyChanged only when they differ. The root constructor creates the children through their
 * setters, and those setters attach handlers that re-raise each child change on the root under the
 * child's property name. Some setters also act beyond their own field: switching FD_Aktiv off and
 * setting KeineBerufsErfahrungen to false clear dependent flags, and three rating setters pass the
 * value through MinMaxHelper.CheckMinMax before comparing.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;


namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Suitability-check inputs. Changes in the three child objects are re-raised on this object,
    /// so one PropertyChanged subscription here also sees them.
    /// </summary>
    public sealed class GeeignetheitspruefungEingaben : ViewModelBase
    {
        #region Felder
        /// <summary>
        /// The three child references stay null until the constructor runs their setters, which is
        /// also what attaches the forwarding handlers; writing these fields directly would leave a
        /// child without forwarding.
        /// </summary>
        GeeignetheitspruefungEingabenErfahrungen _Erfahrungen;
        GeeignetheitspruefungEingabenBedarf _Ziele;
        GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse _FinanzielleVerhaeltnisse;
        /// <summary>
        /// Amounts held as double and starting at 0; their setters apply no range check, so
        /// negative or fractional values are stored as given.
        /// </summary>
        double _Einmalanlage;
        double _Sparrate;
        /// <summary>
        /// The savings rate counts as monthly until another payment interval is set.
        /// </summary>
        eZahlungsweise _SparrateZahlweise = eZahlungsweise.Monat;
        /// <summary>
        /// Plain int inputs that start at 0; their setters store any int without bounds.
        /// </summary>
        int _AnlageZiel;
        int _Anlagehorizont;
        int _Wertverlust;
        bool _FD_Anlageberatung;
        bool _FD_Vermoegensverwaltung;
        bool _FD_Online_Broker;
        bool _FD_Aktiv;
        /// <summary>
        /// Starts at the enum's zero value until a setter assigns another member.
        /// </summary>
        eGEPRisikotoleranz _Risikotoleranz;
        /// <summary>
        /// These three ratings are bounded only through their setters, which call
        /// MinMaxHelper.CheckMinMax first; their starting value 0 has not gone through that helper.
        /// </summary>
        int _Risikobereitschaft;
        int _Garantien;
        int _Wertschwankungen;
        bool _RelevanterBeruf;
        bool _RelevantesStudium;
        bool _KeineBerufsErfahrungen;

        /// <summary>
        /// Public field. Writing it directly bypasses the Monatsnettoeinkommen setter and raises no
        /// notification.
        /// </summary>
        public int _Monatsnettoeinkommen;

        /// <summary>
        /// Whole-number amounts; their setters apply no range check, so negatives are kept and
        /// announced.
        /// </summary>
        int _HoeheMonatlicheAusgaben;
        int _FreiVerfuegbaresVermoegen;
        int _GebundenesVermoegen;
        int _Verbindlichkeiten;
        int _ReservenDauer;
        #endregion Felder

        #region Eigenschaften
        [XMLParser()]
        public GeeignetheitspruefungEingabenErfahrungen Erfahrungen
        {
            // value must not be null, because the subscription dereferences it. Assigning the
            // instance that is already held is skipped by the inequality check, so the forwarding
            // handler is not attached to it twice.
            get => _Erfahrungen; set
            {
                if (value != _Erfahrungen)
                {
                    // The new child is stored before the handler is attached, and no
                    // PropertyChanged is raised for Erfahrungen itself, so listeners hear only of
                    // later changes inside the child, not of the swap.
                    _Erfahrungen = value;
                    // The child's change is re-raised under the child's own property name. A child
                    // property that shares a name with one here, such as Verbindlichkeiten in
                    // FinanzielleVerhaeltnisse, therefore reaches listeners of this object under
                    // the same name as the int Verbindlichkeiten below.
                    value.PropertyChanged += (A, B) => { OnPropertyChanged(B.PropertyName); };
                }
            }
        }
        [XMLParser()]
        public GeeignetheitspruefungEingabenBedarf Ziele
        {
            get => _Ziele; set
            {
                if (value != _Ziele)
                {
                    // As with Erfahrungen, replacing the child raises no notification named Ziele;
                    // only the new child's own later changes reach listeners here.
                    _Ziele = value;
                    // Same forwarding as for Erfahrungen, so null must not be assigned.
                    value.PropertyChanged += (A, B) => { OnPropertyChanged(B.PropertyName); };
                }
            }
        }
        [XMLParser()]
        public GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse FinanzielleVerhaeltnisse
        {
            get => _FinanzielleVerhaeltnisse; set
            {
                if (value != _FinanzielleVerhaeltnisse)
                {
                    // The field is written before the subscription line, so assigning null stores
                    // null and then throws a NullReferenceException when the handler is attached.
                    _FinanzielleVerhaeltnisse = value;
                    // Same forwarding as for Erfahrungen, so null must not be assigned. This
                    // child's Verbindlichkeiten arrives under the same name as the int property of
                    // this class.
                    value.PropertyChanged += (A, B) => { OnPropertyChanged(B.PropertyName); };
                }
            }
        }

        /// <summary>
        /// No range check runs, so a negative value is kept and announced like any other.
        /// </summary>
        [XMLParser()]
        public double Einmalanlage
        {
            get => _Einmalanlage;
            set
            {
                // For doubles, NaN never equals itself, so assigning NaN raises a notification
                // every time. The same holds for every double setter in these classes.
                if (value != _Einmalanlage)
                {
                    _Einmalanlage = value;
                    OnPropertyChanged(nameof(Einmalanlage));
                }
            }
        }
        [XMLParser()]
        public double Sparrate
        {
            get => _Sparrate;
            set
            {
                if (value != _Sparrate)
                {
                    _Sparrate = value;
                    OnPropertyChanged(nameof(Sparrate));
                }
            }
        }
        /// <summary>
        /// Compared as enum values; assigning Monat while the field still holds its initial Monat
        /// raises nothing.
        /// </summary>
        [XMLParser()]
        public eZahlungsweise SparrateZahlweise
        {
            get => _SparrateZahlweise;
            set
            {
                if (value != _SparrateZahlweise)
                {
                    _SparrateZahlweise = value;
                    OnPropertyChanged(nameof(SparrateZahlweise));
                }
            }
        }
        #region Ziele

        /// <summary>
        /// Accepts any int; the value is independent of the ratings held in the Ziele child object.
        /// </summary>
        [XMLParser()]
        public int AnlageZiel
        {
            get => _AnlageZiel;
            set
            {
                if (value != _AnlageZiel)
                {
                    _AnlageZiel = value;
                    OnPropertyChanged(nameof(AnlageZiel));
                }
            }
        }

        #endregion Ziele

        #region Erfahrungen

        /// <summary>
        /// Stored without bounds; unlike the three rating properties further down, no MinMaxHelper
        /// check runs here.
        /// </summary>
        [XMLParser()]
        public int Anlagehorizont
        {
            get => _Anlagehorizont;
            set
            {
                if (value != _Anlagehorizont)
                {
                    _Anlagehorizont = value;
                    OnPropertyChanged(nameof(Anlagehorizont));
                }
            }
        }
        /// <summary>
        /// Carries no XMLParser attribute, unlike the properties around it.
        /// </summary>
        public int Wertverlust
        {
            get => _Wertverlust;
            set
            {
                if (value != _Wertverlust)
                {
                    _Wertverlust = value;
                    OnPropertyChanged(nameof(Wertverlust));
                }
            }
        }
        /// <summary>
        /// One of the three flags FD_Aktiv clears when switched off; setting this one to true does
        /// not switch FD_Aktiv on, so it can be true while FD_Aktiv is false.
        /// </summary>
        [XMLParser()]
        public bool FD_Anlageberatung
        {
            get => _FD_Anlageberatung;
            set
            {
                if (value != _FD_Anlageberatung)
                {
                    _FD_Anlageberatung = value;
                    OnPropertyChanged(nameof(FD_Anlageberatung));
                }
            }
        }
        [XMLParser()]
        public bool FD_Vermoegensverwaltung
        {
            get => _FD_Vermoegensverwaltung;
            set
            {
                if (value != _FD_Vermoegensverwaltung)
                {
                    _FD_Vermoegensverwaltung = value;
                    OnPropertyChanged(nameof(FD_Vermoegensverwaltung));
                }
            }
        }
        [XMLParser()]
        public bool FD_Online_Broker
        {
            get => _FD_Online_Broker;
            set
            {
                if (value != _FD_Online_Broker)
                {
                    _FD_Online_Broker = value;
                    OnPropertyChanged(nameof(FD_Online_Broker));
                }
            }
        }
        [XMLParser()]
        public bool FD_Aktiv
        {
            get => _FD_Aktiv; set
            {
                if (value != _FD_Aktiv)
                {
                    // The field is written and announced before the dependent flags are cleared,
                    // so listeners reacting to FD_Aktiv still see the old flag values at that
                    // moment.
                    _FD_Aktiv = value;
                    OnPropertyChanged(nameof(FD_Aktiv));
                    // Switching the service flag off also clears Anlageberatung, Online_Broker and
                    // Vermoegensverwaltung through their properties, so each one that was set
                    // reports its change. Switching it on leaves them as they were.
                    if (_FD_Aktiv == false)
                    {
                        // Example: with FD_Aktiv, FD_Anlageberatung and FD_Vermoegensverwaltung
                        // true and FD_Online_Broker false, setting FD_Aktiv to false raises
                        // FD_Aktiv, then FD_Anlageberatung, then FD_Vermoegensverwaltung; the
                        // broker flag is already false and stays silent.
                        FD_Anlageberatung = false;
                        FD_Online_Broker = false;
                        FD_Vermoegensverwaltung = false;
                    }
                }
            }
        }
        /// <summary>
        /// Plain enum input; changing it adjusts none of the rating properties below.
        /// </summary>
        [XMLParser()]
        public eGEPRisikotoleranz Risikotoleranz
        {
            get => _Risikotoleranz; set
            {
                if (value != _Risikotoleranz)
                {
                    _Risikotoleranz = value;
                    OnPropertyChanged(nameof(Risikotoleranz));
                }
            }
        }
        //Risikobereitschaft
        [XMLParser()]
        public int Risikobereitschaft
        {
            get => _Risikobereitschaft;
            set
            {
                // value is passed by ref, so the helper may replace it. Because the check runs
                // before the comparison, the possibly adjusted value is what gets compared, stored
                // and announced.
                MinMaxHelper.CheckMinMax(ref value, 4);

                // When the helper turns the caller's value into the one already stored, nothing is
                // raised, so a binding that sent a different number is not told the property kept
                // its old value.
                if (value != _Risikobereitschaft)
                {
                    _Risikobereitschaft = value;
                    OnPropertyChanged(nameof(Risikobereitschaft));
                }
            }
        }
        //Garantien
        [XMLParser()]
        public int Garantien
        {
            get => _Garantien;
            set
            {
                // Same order as in Risikobereitschaft: the adjustment comes first, then the
                // comparison with the stored value.
                MinMaxHelper.CheckMinMax(ref value, 3);
                if (value != _Garantien)
                {
                    _Garantien = value;
                    OnPropertyChanged(nameof(Garantien));
                }
            }
        }
        [XMLParser()]
        public int Wertschwankungen
        {
            get => _Wertschwankungen;
            set
            {
                // Same order as in Risikobereitschaft: the adjustment comes first, then the
                // comparison with the stored value.
                MinMaxHelper.CheckMinMax(ref value, 3);

                if (value != _Wertschwankungen)
                {
                    _Wertschwankungen = value;
                    OnPropertyChanged(nameof(Wertschwankungen));
                }
            }
        }

        /// <summary>
        /// Cleared by KeineBerufsErfahrungen when that is set to false; setting this to true does
        /// not change KeineBerufsErfahrungen.
        /// </summary>
        [XMLParser()]
        public bool RelevanterBeruf
        {
            get => _RelevanterBeruf;
            set
            {
                if (value != _RelevanterBeruf)
                {
                    _RelevanterBeruf = value;
                    OnPropertyChanged(nameof(RelevanterBeruf));
                }
            }
        }

        [XMLParser()]
        public bool RelevantesStudium
        {
            get => _RelevantesStudium;
            set
            {
                if (value != _RelevantesStudium)
                {
                    _RelevantesStudium = value;
                    OnPropertyChanged(nameof(RelevantesStudium));
                }
            }
        }
        [XMLParser()]
        public bool KeineBerufsErfahrungen
        {
            get => _KeineBerufsErfahrungen;
            set
            {
                if (value != _KeineBerufsErfahrungen)
                {
                    // The field and its notification come first, so listeners of
                    // KeineBerufsErfahrungen still see the two dependent flags set at that moment.
                    _KeineBerufsErfahrungen = value;
                    OnPropertyChanged(nameof(KeineBerufsErfahrungen));
                    // Setting this to false also clears RelevanterBeruf and RelevantesStudium
                    // through their properties, so each one that was set reports its change.
                    // Setting it to true leaves both unchanged.
                    if (value == false)
                    {
                        // value is false in this branch, so this assigns false just like the next
                        // line. Example: with all three flags true, setting KeineBerufsErfahrungen
                        // to false raises KeineBerufsErfahrungen, RelevanterBeruf and
                        // RelevantesStudium in that order.
                        RelevanterBeruf = value;
                        RelevantesStudium = false;
                    }
                }
            }
        }

        #endregion Erfahrungen

        #region Finanzielle Verhältnisse

        [XMLParser()]
        public int Monatsnettoeinkommen
        {
            get => _Monatsnettoeinkommen;
            set
            {
                // Compared with the public field, so if other code has already written a number
                // straight into _Monatsnettoeinkommen, assigning that same number here raises
                // nothing.
                if (value != _Monatsnettoeinkommen)
                {
                    _Monatsnettoeinkommen = value;
                    OnPropertyChanged(nameof(Monatsnettoeinkommen));
                }
            }
        }

        /// <summary>
        /// Like the other whole-number amounts in this region, any int, a negative one included, is
        /// stored and announced.
        /// </summary>
        [XMLParser()]
        public int HoeheMonatlicheAusgaben
        {
            get => _HoeheMonatlicheAusgaben;
            set
            {
                if (value != _HoeheMonatlicheAusgaben)
                {
                    _HoeheMonatlicheAusgaben = value;
                    OnPropertyChanged(nameof(HoeheMonatlicheAusgaben));
                }
            }
        }

        /// <summary>
        /// Set on its own; no setter here links it to GebundenesVermoegen or to the child's
        /// Barvermoegen.
        /// </summary>
        [XMLParser()]
        public int FreiVerfuegbaresVermoegen
        {
            get => _FreiVerfuegbaresVermoegen;
            set
            {
                if (value != _FreiVerfuegbaresVermoegen)
                {
                    _FreiVerfuegbaresVermoegen = value;
                    OnPropertyChanged(nameof(FreiVerfuegbaresVermoegen));
                }
            }
        }

        [XMLParser()]
        public int GebundenesVermoegen
        {
            get => _GebundenesVermoegen;
            set
            {
                if (value != _GebundenesVermoegen)
                {
                    _GebundenesVermoegen = value;
                    OnPropertyChanged(nameof(GebundenesVermoegen));
                }
            }
        }

        /// <summary>
        /// A listener that receives the name Verbindlichkeiten cannot tell from the name alone
        /// whether this int or the double in FinanzielleVerhaeltnisse changed, so it must read both
        /// to know which one it was.
        /// </summary>
        [XMLParser()]
        public int Verbindlichkeiten
        {
            get => _Verbindlichkeiten;
            set
            {
                if (value != _Verbindlichkeiten)
                {
                    _Verbindlichkeiten = value;
                    OnPropertyChanged(nameof(Verbindlichkeiten));
                }
            }
        }

        /// <summary>
        /// Starts at 0, which a listener cannot tell apart from an entered 0.
        /// </summary>
        [XMLParser()]
        public int ReservenDauer
        {
            get => _ReservenDauer;
            set
            {
                if (value != _ReservenDauer)
                {
                    _ReservenDauer = value;
                    OnPropertyChanged(nameof(ReservenDauer));
                }
            }
        }


        #endregion Finanzielle Verhältnisse

        #endregion Eigenschaften

        #region Konstruktoren
        /// <summary>
        /// Goes through the setters so that each child is subscribed for forwarding. The fields
        /// start as null, so every one of these assignments passes the inequality check.
        /// </summary>
        public GeeignetheitspruefungEingaben()
        {
            // These setters raise nothing for the child properties themselves; they only
            // subscribe, so each child forwards the changes made to it from this point on.
            Erfahrungen = new GeeignetheitspruefungEingabenErfahrungen();
            Ziele = new GeeignetheitspruefungEingabenBedarf();
            FinanzielleVerhaeltnisse = new GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse();
        }
        #endregion Konstruktoren
    }
    /// <summary>
    /// Importance rating for each investment goal, plus a free-text field for other goals.
    /// </summary>
    public sealed class GeeignetheitspruefungEingabenBedarf : ViewModelBase
    {
        /// <summary>
        /// Each rating starts at the enum's zero value; each setter accepts any member and touches
        /// no other rating.
        /// </summary>
        eGEPWichtigkeit _kurzfristigeVerfuegbarkeit;
        eGEPWichtigkeit _mittelfristigeVerfuegbarkeit;
        eGEPWichtigkeit _langfristigeVerfuegbarkeit;
        eGEPWichtigkeit _chancenorientierteVermoegensanlage;
        eGEPWichtigkeit _staatlicheFoederung;
        eGEPWichtigkeit _Altersvorsorge;
        /// <summary>
        /// Starts as the empty string; the setter compares string contents, so assigning empty text
        /// again raises nothing, while assigning null stores null and raises Sonstige.
        /// </summary>
        string _Sonstige = "";

        [XMLParser()]
        public eGEPWichtigkeit kurzfristigeVerfuegbarkeit
        {
            get => _kurzfristigeVerfuegbarkeit;
            set
            {
                if (value != _kurzfristigeVerfuegbarkeit)
                {
                    _kurzfristigeVerfuegbarkeit = value;
                    OnPropertyChanged(nameof(kurzfristigeVerfuegbarkeit));
                }
            }
        }
        [XMLParser()]
        public eGEPWichtigkeit mittelfristigeVerfuegbarkeit
        {
            get => _mittelfristigeVerfuegbarkeit;
            set
            {
                if (value != _mittelfristigeVerfuegbarkeit)
                {
                    _mittelfristigeVerfuegbarkeit = value;
                    OnPropertyChanged(nameof(mittelfristigeVerfuegbarkeit));
                }
            }
        }

        [XMLParser()]
        public eGEPWichtigkeit langfristigeVerfuegbarkeit
        {
            get => _langfristigeVerfuegbarkeit;
            set
            {
                if (value != _langfristigeVerfuegbarkeit)
                {
                    _langfristigeVerfuegbarkeit = value;
                    OnPropertyChanged(nameof(langfristigeVerfuegbarkeit));
                }
            }
        }

        /// <summary>
        /// Same pattern as the other ratings; once this instance is a parent's Ziele, each change
        /// is also re-raised there under this same name.
        /// </summary>
        [XMLParser()]
        public eGEPWichtigkeit chancenorientierteVermoegensanlage
        {
            get => _chancenorientierteVermoegensanlage;
            set
            {
                if (value != _chancenorientierteVermoegensanlage)
                {
                    _chancenorientierteVermoegensanlage = value;
                    OnPropertyChanged(nameof(chancenorientierteVermoegensanlage));
                }
            }
        }

        [XMLParser()]
        public eGEPWichtigkeit staatlicheFoederung
        {
            get => _staatlicheFoederung;
            set
            {
                if (value != _staatlicheFoederung)
                {
                    _staatlicheFoederung = value;
                    OnPropertyChanged(nameof(staatlicheFoederung));
                }
            }
        }

        [XMLParser()]
        public eGEPWichtigkeit Altersvorsorge
        {
            get => _Altersvorsorge;
            set
            {
                if (value != _Altersvorsorge)
                {
                    _Altersvorsorge = value;
                    OnPropertyChanged(nameof(Altersvorsorge));
                }
            }
        }

        [XMLParser()]
        public string Sonstige
        {
            get => _Sonstige;
            set
            {
                if (value != _Sonstige)
                {
                    _Sonstige = value;
                    OnPropertyChanged(nameof(Sonstige));
                }
            }
        }
    }

    /// <summary>
    /// Setting KeineAngabenGewuenscht neither clears nor hides the amounts. The amount setters
    /// apply no range check, so negative values are stored as given.
    /// </summary>
    public sealed class GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse : ViewModelBase
    {
        bool _KeineAngabenGewuenscht;
        /// <summary>
        /// Each amount is kept on its own; this class derives no totals, so Vermoegenswerte, for
        /// example, is not computed from Barvermoegen, Kapitalanlagen and Immobilien.
        /// </summary>
        double _NettoGehalt;
        double _Renten;
        double _Kapitaleinkuenfte;
        double _SonstigeEinkuenfte;
        double _KostenLebenshaltung;
        double _KostenMiete;
        double _Darlehensrate;
        double _weitereAusgaben;
        double _Barvermoegen;
        double _Kapitalanlagen;
        double _Immobilien;
        double _Vermoegenswerte;
        double _ImmobilienDarlehen;
        double _SonstigeDarlehen;
        double _Verbindlichkeiten;

        [XMLParser()]
        public bool KeineAngabenGewuenscht
        {
            get => _KeineAngabenGewuenscht;
            set
            {
                // Switching this to true leaves NettoGehalt and the other amounts unchanged and
                // raises only KeineAngabenGewuenscht.
                if (value != _KeineAngabenGewuenscht)
                {
                    _KeineAngabenGewuenscht = value;
                    OnPropertyChanged(nameof(KeineAngabenGewuenscht));
                }
            }
        }
        /// <summary>
        /// Stored as double, whereas the parent's Monatsnettoeinkommen is an int; the two are
        /// separate fields and neither setter updates the other.
        /// </summary>
        [XMLParser()]
        public double NettoGehalt
        {
            get => _NettoGehalt;
            set
            {
                if (value != _NettoGehalt)
                {
                    _NettoGehalt = value;
                    OnPropertyChanged(nameof(NettoGehalt));
                }
            }
        }
        [XMLParser()]
        public double Renten
        {
            get => _Renten;
            set
            {
                if (value != _Renten)
                {
                    _Renten = value;
                    OnPropertyChanged(nameof(Renten));
                }
            }
        }
        [XMLParser()]
        public double Kapitaleinkuenfte
        {
            get => _Kapitaleinkuenfte;
            set
            {
                if (value != _Kapitaleinkuenfte)
                {
                    _Kapitaleinkuenfte = value;
                    OnPropertyChanged(nameof(Kapitaleinkuenfte));
                }
            }
        }
        [XMLParser()]
        public double SonstigeEinkuenfte
        {
            get => _SonstigeEinkuenfte;
            set
            {
                if (value != _SonstigeEinkuenfte)
                {
                    _SonstigeEinkuenfte = value;
                    OnPropertyChanged(nameof(SonstigeEinkuenfte));
                }
            }
        }
        [XMLParser()]
        public double KostenLebenshaltung
        {
            get => _KostenLebenshaltung;
            set
            {
                if (value != _KostenLebenshaltung)
                {
                    _KostenLebenshaltung = value;
                    OnPropertyChanged(nameof(KostenLebenshaltung));
                }
            }
        }
        [XMLParser()]
        public double KostenMiete
        {
            get => _KostenMiete;
            set
            {
                if (value != _KostenMiete)
                {
                    _KostenMiete = value;
                    OnPropertyChanged(nameof(KostenMiete));
                }
            }
        }
        /// <summary>
        /// Kept apart from KostenMiete and from the parent's HoeheMonatlicheAusgaben; no setter
        /// here sums the outgoings.
        /// </summary>
        [XMLParser()]
        public double Darlehensrate
        {
            get => _Darlehensrate;
            set
            {
                if (value != _Darlehensrate)
                {
                    _Darlehensrate = value;
                    OnPropertyChanged(nameof(Darlehensrate));
                }
            }
        }
        [XMLParser()]
        public double weitereAusgaben
        {
            get => _weitereAusgaben;
            set
            {
                if (value != _weitereAusgaben)
                {
                    _weitereAusgaben = value;
                    OnPropertyChanged(nameof(weitereAusgaben));
                }
            }
        }
        [XMLParser()]
        public double Barvermoegen
        {
            get => _Barvermoegen;
            set
            {
                if (value != _Barvermoegen)
                {
                    _Barvermoegen = value;
                    OnPropertyChanged(nameof(Barvermoegen));
                }
            }
        }
        [XMLParser()]
        public double Kapitalanlagen
        {
            get => _Kapitalanlagen;
            set
            {
                if (value != _Kapitalanlagen)
                {
                    _Kapitalanlagen = value;
                    OnPropertyChanged(nameof(Kapitalanlagen));
                }
            }
        }
        [XMLParser()]
        public double Immobilien
        {
            get => _Immobilien;
            set
            {
                if (value != _Immobilien)
                {
                    _Immobilien = value;
                    OnPropertyChanged(nameof(Immobilien));
                }
            }
        }
        [XMLParser()]
        public double Vermoegenswerte
        {
            get => _Vermoegenswerte;
            set
            {
                if (value != _Vermoegenswerte)
                {
                    _Vermoegenswerte = value;
                    OnPropertyChanged(nameof(Vermoegenswerte));
                }
            }
        }
        /// <summary>
        /// Like every amount here, a change is also re-raised on the parent
        /// GeeignetheitspruefungEingaben once this instance has been assigned as its
        /// FinanzielleVerhaeltnisse through the setter.
        /// </summary>
        [XMLParser()]
        public double ImmobilienDarlehen
        {
            get => _ImmobilienDarlehen;
            set
            {
                if (value != _ImmobilienDarlehen)
                {
                    _ImmobilienDarlehen = value;
                    OnPropertyChanged(nameof(ImmobilienDarlehen));
                }
            }
        }
        [XMLParser()]
        public double SonstigeDarlehen
        {
            get => _SonstigeDarlehen;
            set
            {
                if (value != _SonstigeDarlehen)
                {
                    _SonstigeDarlehen = value;
                    OnPropertyChanged(nameof(SonstigeDarlehen));
                }
            }
        }
        [XMLParser()]
        public double Verbindlichkeiten
        {
            get => _Verbindlichkeiten;
            set
            {
                if (value != _Verbindlichkeiten)
                {
                    _Verbindlichkeiten = value;
                    OnPropertyChanged(nameof(Verbindlichkeiten));
                }
            }
        }
    }
}

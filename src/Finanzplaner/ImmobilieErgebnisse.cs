/*
 * Holds the display state for one property's result view: text labels, usage shares, a sale value,
 * a colour, loan rows with a separate total row, error and insurance lists, and a set of
 * eVisibility flags that show or collapse input sections. The constructor creates the loan, error
 * and insurance collections and the total row, so these start empty rather than null;
 * PersonenListe is not created and stays null until assigned. Some setters raise
 * OnPropertyChanged, and only when the value really changes; the others just store the value.
 * DeepCopy builds a fresh instance and transfers a selected set of fields by writing them
 * directly.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner
{
    /// <summary>
    /// ViewModelBase supplies the OnPropertyChanged used by the notifying setters, and IDeepCopy is
    /// met by DeepCopy below.
    /// </summary>
    public sealed class ImmobilieErgebnisse : ViewModelBase, IDeepCopy<ImmobilieErgebnisse>
    {
        private string mZuordnungText;
        private string mWohnflaeche;
        private List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler> mFehlerListe;
        private double mWertGrundstueck;
        private List<string> mVersicherungen;

        public ImmobilieErgebnisse()
        {
            // These four members are created up front, so code that reads them right after
            // construction finds empty objects. DeepCopy relies on this, because it does not
            // assign any of them and the copy keeps these fresh, empty instances.
            DarlehenListe = new FpList<ImmomilieErgebnisseDarlehen>();
            DarlehenSumme = new ImmomilieErgebnisseDarlehen();
            FehlerListe = new List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler>();
            Versicherungen = new List<string>();
        }

        /// <summary>
        /// ZuordnungText and the four one-line properties after it only store their values: they
        /// raise no change notification and do no validation.
        /// </summary>
        public string ZuordnungText
        {
            get
            {
                return mZuordnungText;
            }
            set
            {
                mZuordnungText = value;
            }
        }
        public string Wohnflaeche { get => mWohnflaeche; set => mWohnflaeche = value; }
        public List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler> FehlerListe { get => mFehlerListe; set => mFehlerListe = value; }
        public double WertGrundstueck { get => mWertGrundstueck; set => mWertGrundstueck = value; }
        public List<string> Versicherungen { get => mVersicherungen; set => mVersicherungen = value; }

        /// <summary>
        /// This field has no initializer, and neither does mZeigeFinanzAnalyseNormZuordnung. Both
        /// start at eVisibility's default (zero) value, while every other visibility flag in this
        /// class starts Collapsed explicitly.
        /// </summary>
        private eVisibility mZeigeEingabeGebaudewert;
        public eVisibility ZeigeEingabeGebaudewert
        {
            get
            {
                return mZeigeEingabeGebaudewert;
            }
            set
            {
                mZeigeEingabeGebaudewert = value;
            }
        }

        private eVisibility mZeigeFinanzAnalyseNormZuordnung;
        public eVisibility ZeigeFinanzAnalyseNormZuordnung
        {
            get
            {
                return mZeigeFinanzAnalyseNormZuordnung;
            }
            set
            {
                mZeigeFinanzAnalyseNormZuordnung = value;
            }
        }

        /// <summary>
        /// ZeigeBaumassnahmen and ZeigeDarlehen store their values silently; changing them raises
        /// no OnPropertyChanged.
        /// </summary>
        private eVisibility mZeigeBaumassnahmen = eVisibility.Collapsed;
        public eVisibility ZeigeBaumassnahmen
        {
            get => mZeigeBaumassnahmen;
            set => mZeigeBaumassnahmen = value;
        }
        private eVisibility mZeigeDarlehen = eVisibility.Collapsed;
        public eVisibility ZeigeDarlehen 
        { 
            get => mZeigeDarlehen;
            set => mZeigeDarlehen = value;   
        }

        /// <summary>
        /// The copy is made with the constructor and then given values by writing backing fields
        /// directly, so no OnPropertyChanged fires on it. Members not assigned here keep their
        /// initializer or constructor values. This includes the loan list, the loan total, the
        /// error and insurance lists, ZuordnungText, WertGrundstueck and IstGebaeude.
        /// </summary>
        public ImmobilieErgebnisse DeepCopy()
        {
            ImmobilieErgebnisse copy = new ImmobilieErgebnisse();
            // The colour is copied through fpColor.DeepCopy. Every other assigned member is an
            // enum, a number or a string, so plain assignment gives the copy its own values.
            copy.mFarbe = mFarbe.DeepCopy();
            copy.mBeschriftungEigengenutzt = mBeschriftungEigengenutzt;
            copy.mBeschriftungOeltank = mBeschriftungOeltank;
            copy.mBreiteOeltank = mBreiteOeltank;
            copy.mZeigeEingabenPhotovoltaik = mZeigeEingabenPhotovoltaik;
            copy.mZeigeEingabenEigengenutzteImmobilie = mZeigeEingabenEigengenutzteImmobilie;
            copy.mZeigeEingabenFremdgenutzteImmobilie = mZeigeEingabenFremdgenutzteImmobilie;
            copy.mZeigeFassungsvermoegenOeltank = mZeigeFassungsvermoegenOeltank;
            copy.mAnteilFremdgenutzt = mAnteilFremdgenutzt;
            copy.mAnteilEigengenutzt = mAnteilEigengenutzt;
            copy.mVerkaufswert = mVerkaufswert;
            copy.mZeigeEingabenEigengenutzteImmobilie = mZeigeEingabenEigengenutzteImmobilie;
            copy.mZeigeEingabenEigenesGrundstueck = mZeigeEingabenEigenesGrundstueck;
            copy.mZeigeEingabenWohngebaude = mZeigeEingabenWohngebaude;
            copy.mZeigeEingabenEigentum = mZeigeEingabenEigentum;
            copy.mZeigeEingabenMietobjekt = mZeigeEingabenMietobjekt;
            copy.mZeigeEingabenEigenesWohneigentum = mZeigeEingabenEigenesWohneigentum;
            copy.mZeigeVerkaufsangaben = mZeigeVerkaufsangaben;
            copy.mZeigeVerkehrswert = mZeigeVerkehrswert;
            copy.mZeigeWohnflaeche = mZeigeWohnflaeche;
            copy.mWohnflaeche = mWohnflaeche;
            // These two are copied through their properties. Those setters only store the value,
            // so this has the same effect as writing the fields.
            copy.ZeigeDarlehen = ZeigeDarlehen;
            copy.ZeigeEingabeGebaudewert = ZeigeEingabeGebaudewert;
            return copy;
        }

        /// <summary>
        /// Always true; nothing in this class can turn editing off.
        /// </summary>
        public bool EditingEnabled => true;

        private FpList<ImmomilieErgebnisseDarlehen> mDarlehenListe;
        public FpList<ImmomilieErgebnisseDarlehen> DarlehenListe
        {
            get
            {
                return mDarlehenListe;
            }
            set
            {
                mDarlehenListe = value;
            }
        }
        /// <summary>
        /// Holds a single ImmomilieErgebnisseDarlehen row, which the constructor creates zeroed.
        /// That type's Add and Clear can sum other rows into it and reset it.
        /// </summary>
        private ImmomilieErgebnisseDarlehen mDarlehenSumme;
        public ImmomilieErgebnisseDarlehen DarlehenSumme
        {
            get
            {
                return mDarlehenSumme;
            }
            set
            {
                mDarlehenSumme = value;
            }
        }
        
        /// <summary>
        /// Defaults to fpColors.Black. The setter notifies only when the != comparison reports a
        /// difference.
        /// </summary>
        private fpColor mFarbe = fpColors.Black;
        public fpColor Farbe 
        { 
            get => mFarbe;
            set
            {
                if(value != mFarbe)
                {
                    mFarbe = value;
                    OnPropertyChanged("Farbe");
                }
            } 
        }

        private double mVerkaufswert;
        public double Verkaufswert
        {
            get
            {
                return mVerkaufswert;
            }
            set
            {
                // This is an exact double comparison, so any difference at all counts as a change
                // and raises the notification.
                if (value != mVerkaufswert)
                {
                    mVerkaufswert = value;
                    OnPropertyChanged("Verkaufswert");
                }
            }
        }

        private eVisibility mZeigeVerkaufsangaben = eVisibility.Collapsed;
        public eVisibility ZeigeVerkaufsangaben
        {
            get => mZeigeVerkaufsangaben;
            set
            {
                if (value != mZeigeVerkaufsangaben)
                {
                    mZeigeVerkaufsangaben = value;
                    OnPropertyChanged("ZeigeVerkaufsangaben");
                }
            }
        }

        /// <summary>
        /// ZeigeWohnungen and ZeigeAnzahlWohnungen store their values silently.
        /// ZeigeVerkaufsangaben above and ZeigeVerkehrswert below notify on change.
        /// </summary>
        private eVisibility mZeigeWohnungen = eVisibility.Collapsed;
        public eVisibility ZeigeWohnungen
        {
            get
            {
                return mZeigeWohnungen;
            }
            set
            {
                mZeigeWohnungen = value;
            }
        }

        private eVisibility mZeigeAnzahlWohnungen = eVisibility.Collapsed;
        public eVisibility ZeigeAnzahlWohnungen
        {
            get => mZeigeAnzahlWohnungen;
            set => mZeigeAnzahlWohnungen = value;
        }

        private eVisibility mZeigeVerkehrswert = eVisibility.Collapsed;
        public eVisibility ZeigeVerkehrswert
        {
            get => mZeigeVerkehrswert;
            set
            {
                if(value != mZeigeVerkehrswert)
                {
                    mZeigeVerkehrswert = value;
                    OnPropertyChanged("ZeigeVerkehrswert");
                }
            }
        }

        /// <summary>
        /// PersonenListe has no initializer and the constructor does not create it, so it is null
        /// until a caller assigns a list.
        /// </summary>
        private List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> mPersonenListe;
        public List<Kundenverwaltung.FallErgebnissePersonenListeEintrag> PersonenListe 
        { 
            get => mPersonenListe; 
            set => mPersonenListe = value; 
        }

        private eVisibility mZeigeWohnflaeche = eVisibility.Collapsed;
        public eVisibility ZeigeWohnflaeche
        {
            get => mZeigeWohnflaeche;
            set
            {
                if(value != mZeigeWohnflaeche)
                {
                    mZeigeWohnflaeche = value;
                    OnPropertyChanged("ZeigeWohnflaeche");
                }
            }
        }

        /// <summary>
        /// Each ZeigeEingaben flag from here on raises OnPropertyChanged under its own property
        /// name, and only when the value changes. DeepCopy transfers all of them.
        /// </summary>
        private eVisibility mZeigeEingabenEigentum = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenEigentum
        {
            get
            {
                return mZeigeEingabenEigentum;
            }
            set
            {
                if(value != mZeigeEingabenEigentum)
                {
                    mZeigeEingabenEigentum = value;
                    OnPropertyChanged("ZeigeEingabenEigentum");
                }
            }
        }
 
        private eVisibility mZeigeEingabenMietobjekt = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenMietobjekt
        {
            get
            {
                return mZeigeEingabenMietobjekt;
            }
            set
            {
                if (value != mZeigeEingabenMietobjekt)
                {
                    mZeigeEingabenMietobjekt = value;
                    OnPropertyChanged("ZeigeEingabenMietobjekt");
                }
            }
        }

        private eVisibility mZeigeEingabenWohngebaude = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenWohngebaude
        {
            get => mZeigeEingabenWohngebaude;
            set
            {
                if(value != mZeigeEingabenWohngebaude)
                {
                    mZeigeEingabenWohngebaude = value;
                    OnPropertyChanged("ZeigeEingabenWohngebaude");
                }
            }
        }

        private eVisibility mZeigeEingabenEigenesWohneigentum = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenEigenesWohneigentum
        {
            get => mZeigeEingabenEigenesWohneigentum;
            set
            {
                if(value != mZeigeEingabenEigenesWohneigentum)
                {
                    mZeigeEingabenEigenesWohneigentum = value;
                    OnPropertyChanged("ZeigeEingabenEigenesWohneigentum");
                }
            }
        }
        private eVisibility mZeigeEingabenEigenesGrundstueck = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenEigenesGrundstueck
        {
            get
            {
                return mZeigeEingabenEigenesGrundstueck;
            }
            set
            {
                if (value != mZeigeEingabenEigenesGrundstueck)
                {
                    mZeigeEingabenEigenesGrundstueck = value;
                    OnPropertyChanged("ZeigeEingabenEigenesGrundstueck");
                }
            }
        }

        /// <summary>
        /// The two shares start at 0 and 100 and are set independently. Nothing in this class keeps
        /// them adding up to 100, so a caller that changes one has to set the other itself if the
        /// pair should stay complementary.
        /// </summary>
        private double mAnteilFremdgenutzt = 0;
        public double AnteilFremdgenutzt
        {
            get
            {
                return mAnteilFremdgenutzt;
            }
            set
            {
                if (value != mAnteilFremdgenutzt)
                {
                    mAnteilFremdgenutzt = value;
                    OnPropertyChanged("AnteilFremdgenutzt");
                }
            }
        }

        private double mAnteilEigengenutzt = 100;
        public double AnteilEigengenutzt
        {
            get
            {
                return mAnteilEigengenutzt;
            }
            set
            {
                if (value != mAnteilEigengenutzt)
                {
                    mAnteilEigengenutzt = value;
                    OnPropertyChanged("AnteilEigengenutzt");
                }
            }
        }

        /// <summary>
        /// The property is exposed and notified as Typ, but its backing field is
        /// mBeschriftungEigengenutzt. DeepCopy copies that field, so Typ carries over to the copy.
        /// </summary>
        private string mBeschriftungEigengenutzt = "eigengenutzte Immobilie";
        public string Typ
        {
            get
            {
                return mBeschriftungEigengenutzt;
            }
            set
            {
                if (value != mBeschriftungEigengenutzt)
                {
                    mBeschriftungEigengenutzt = value;
                    OnPropertyChanged("Typ");
                }
            }
        }
        private eVisibility mZeigeEingabenFremdgenutzteImmobilie = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenFremdgenutzteImmobilie
        {
            get
            {
                return mZeigeEingabenFremdgenutzteImmobilie;
            }
            set
            {
                if (value != mZeigeEingabenFremdgenutzteImmobilie)
                {
                    mZeigeEingabenFremdgenutzteImmobilie = value;
                    OnPropertyChanged("ZeigeEingabenFremdgenutzteImmobilie");
                }
            }
        }

        private eVisibility mZeigeEingabenEigengenutzteImmobilie = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenEigengenutzteImmobilie
        {
            get
            {
                return mZeigeEingabenEigengenutzteImmobilie;
            }
            set
            {
                if (value != mZeigeEingabenEigengenutzteImmobilie)
                {
                    mZeigeEingabenEigengenutzteImmobilie = value;
                    OnPropertyChanged("ZeigeEingabenEigengenutzteImmobilie");
                }
            }
        }

        /// <summary>
        /// Defaults to the oil-tank label. It is the only member of this class that carries an
        /// XMLParser attribute.
        /// </summary>
        private string mBeschriftungOeltank = "Öltank";
        [XMLParser(0,1)]
        public string BeschriftungOeltank
        {         	
            get
            { 
                return mBeschriftungOeltank;
            }
            set
            {
                if (value != mBeschriftungOeltank)
                {                  
                    mBeschriftungOeltank = value;
                    OnPropertyChanged("BeschriftungOeltank");
                }
            }
        }

        /// <summary>
        /// Defaults to 160 and notifies on change. DeepCopy carries it over, together with the tank
        /// label and the tank-capacity flag.
        /// </summary>
        int mBreiteOeltank = 160;
        public int BreiteOeltank
        {
            get
            {
                return mBreiteOeltank;
            }
            set
            {
                if (value != mBreiteOeltank)
                {
                    mBreiteOeltank = value;
                    OnPropertyChanged("BreiteOeltank");
                }
            }
        }

        eVisibility mZeigeFassungsvermoegenOeltank = eVisibility.Collapsed;
        public eVisibility ZeigeFassungsvermoegenOeltank
        {
            get
            {
                return mZeigeFassungsvermoegenOeltank;
            }
            set
            {
                if (value != mZeigeFassungsvermoegenOeltank)
                {
                    mZeigeFassungsvermoegenOeltank = value;
                    OnPropertyChanged("ZeigeFassungsvermoegenOeltank");
                }
            }
        }

        eVisibility mZeigeEingabenPhotovoltaik = eVisibility.Collapsed;
        public eVisibility ZeigeEingabenPhotovoltaik
        {
            get
            {
                return mZeigeEingabenPhotovoltaik;
            }
            set
            {
                if(value != mZeigeEingabenPhotovoltaik)
                {
                    mZeigeEingabenPhotovoltaik = value;
                    OnPropertyChanged("ZeigeEingabenPhotovoltaik");
                }
            }
        }

        /// <summary>
        /// Plain storage that defaults to false. DeepCopy does not transfer it, so a copy reports
        /// false until it is set again.
        /// </summary>
        private bool mIstGebaeude = false;
        public bool IstGebaeude
        {
            get
            {
                return mIstGebaeude;
            }
            set
            {
                mIstGebaeude = value;
            }
        } 
        
    }
}

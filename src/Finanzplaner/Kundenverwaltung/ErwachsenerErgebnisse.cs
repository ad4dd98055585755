/*
 * Holds the computed results and display state for one adult as a bindable view model: salary
 * results, age data, name and salutation strings, visibility flags for result sections, and the
 * yearly PKV contributions. Most setters store a new value only when it differs from the current
 * one and then call the inherited OnPropertyChanged with the property's name as a string. A few
 * setters only store the value and raise no notification. The constructor creates the lists and
 * nested result objects. Chart builds a bar chart from PKVBeitraege each time it is read. DeepCopy
 * returns an instance whose lists and nested result objects are separate from this one's.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using static Finanzplaner.Extensions;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Die Klasse ersetzt die vormals übliche Prozedur, ein eigenes Objekt basierend auf einer Rechner-Klasse zu erstellen.
    /// Sie übernimmt auch die speziellen Formatierungen für die Ausgabe zur Darstellung.
    /// </summary>
    public sealed class ErwachsenerErgebnisse : ViewModelBaseResults, IDeepCopy<ErwachsenerErgebnisse>
    {
        #region Ergebnisse des Gehaltsrechners

        GehaltsrechnerErgebnis _GehaltsrechnerErgebnis;
        /// <summary>
        /// The setter compares with != before assigning, so handing in the current value again
        /// raises no notification. The string passed to OnPropertyChanged must match the property
        /// name and has to be renamed together with it.
        /// </summary>
        public GehaltsrechnerErgebnis GehaltsrechnerErgebnis
        {
            get { return _GehaltsrechnerErgebnis; }
            set
            {
                if (value != _GehaltsrechnerErgebnis)
                {
                    _GehaltsrechnerErgebnis = value;
                    OnPropertyChanged("GehaltsrechnerErgebnis");
                }
            }
        }

        /// <summary>
        /// ZeigeZVK starts as Collapsed. Its backing field has a different name from the property,
        /// but the notification uses the property name ZeigeZVK.
        /// </summary>
        eVisibility _ZeigeZVKEnabled = eVisibility.Collapsed;

        /// <summary>
        /// This auto-property calls no OnPropertyChanged when assigned. It starts at the default
        /// value of eVisibility rather than at an explicit Collapsed.
        /// </summary>
        public eVisibility ZeigeRVPflichtigesEinkommenvorjahr { get; set; }
        public eVisibility ZeigeZVK
        {
            get { return _ZeigeZVKEnabled; }
            set
            {
                if (value != _ZeigeZVKEnabled)
                {
                    _ZeigeZVKEnabled = value;
                    OnPropertyChanged("ZeigeZVK");
                }
            }
        }

        List<string> _KrankenversicherungListe;
        /// <summary>
        /// For List&lt;string&gt;, != compares references. Assigning a new list with equal contents
        /// still notifies, while adding to or removing from the list already held notifies nothing.
        /// </summary>
        public List<string> KrankenversicherungListe
        {
            get { return _KrankenversicherungListe; }
            set
            {
                if (value != _KrankenversicherungListe)
                {
                    _KrankenversicherungListe = value;
                    OnPropertyChanged("KrankenversicherungListe");
                }
            }
        }

        List<string> _Steuerklassen;
        public List<string> Steuerklassen
        {
            // The same reference rule as KrankenversicherungListe applies. The constructor fills
            // this from SteuerklasseConverter.EnumItemsLedig.
            get { return _Steuerklassen; }
            set
            {
                if (_Steuerklassen != value)
                {
                    _Steuerklassen = value;
                    OnPropertyChanged("Steuerklassen");
                }
            }
        }


        /// <summary>
        /// Zeigt an, ob der Steuerzuschlag für Kinderlose ab 23 angezeigt wird.
        /// </summary>
        bool _KinderlosAb23Enabled;
        /// <summary>
        /// _KinderlosAb23Enabled has no initializer, so it starts as false.
        /// </summary>
        public bool KinderlosAb23Enabled
        {
            get { return _KinderlosAb23Enabled; }
            set
            {
                if (value != _KinderlosAb23Enabled)
                {
                    _KinderlosAb23Enabled = value;
                    OnPropertyChanged("KinderlosAb23Enabled");
                }
            }
        }

        /// <summary>
        /// This field has no initializer, so it starts at the default value of eVisibility, unlike
        /// several nearby fields that start as Collapsed explicitly.
        /// </summary>
        eVisibility _ZeigeKinderlosAb23 ;
        public eVisibility ZeigeKinderlosAb23
        {
            get { return _ZeigeKinderlosAb23; }
            set
            {
                if (value != _ZeigeKinderlosAb23)
                {
                    _ZeigeKinderlosAb23 = value;
                    OnPropertyChanged("ZeigeKinderlosAb23");
                }
            }
        }

        string _AlterInfo = string.Empty;
        /// <summary>
        /// String != compares contents, so assigning an equal string built elsewhere raises no
        /// notification.
        /// </summary>
        public string AlterInfo
        {
            get { return _AlterInfo; }
            set
            {
                if (value != _AlterInfo)
                {
                    _AlterInfo = value;
                    OnPropertyChanged("AlterInfo");
                }
            }
        }

        AlterErgebnis _Alter;
        public AlterErgebnis Alter
        {
            get { return _Alter; }
            set
            {
                if (value != _Alter)
                {
                    _Alter = value;
                    OnPropertyChanged("Alter");
                }
            }
        }

        eVisibility _ZeigeHinweisAlter = eVisibility.Collapsed;
        /// <summary>
        /// This public field is the storage behind AlterErgebnis. Writing it directly bypasses the
        /// setter and so raises no notification for AlterErgebnis.
        /// </summary>
        public string _AlterErgebnis = "";

        string _Beschriftung = string.Empty;
        double _AbweichungZuVersteuerndesJahreseinkommen;
        /// <summary>
        /// _VollerName starts empty. _VollerNameMitRolle below has no initializer and therefore
        /// holds null until it is assigned.
        /// </summary>
        string _VollerName = string.Empty;

        /// <summary>
        /// enthält den Namen und die Bezeichnung, z.B Antragsteller 1 - Max Mustermann
        /// </summary>
        string _VollerNameMitRolle;



        public eVisibility ZeigeHinweisAlter
        {
            get { return _ZeigeHinweisAlter; }
            set
            {
                if (value != _ZeigeHinweisAlter)
                {
                    _ZeigeHinweisAlter = value;
                    OnPropertyChanged("ZeigeHinweisAlter");
                }
            }
        }

        public string AlterErgebnis
        {
            get { return _AlterErgebnis; }
            set
            {
                if (value != _AlterErgebnis)
                {
                    _AlterErgebnis = value;
                    OnPropertyChanged("AlterErgebnis");
                }
            }
        }

        /// <summary>
        /// Enthält die Vorschrift für die Beschriftung der Tabs als Modus.
        /// </summary>
        public string Beschriftung
        {
            get { return _Beschriftung; }
            set
            {
                if (value != _Beschriftung)
                {
                    _Beschriftung = value;
                    OnPropertyChanged("Beschriftung");
                }
            }
        }

        /// <summary>
        /// Enthält die Abweichung zwischen der inputbasierten Berechnung des Einkommens und der refenzbasierten Berechnung.
        /// </summary>
        public double AbweichungZuVersteuerndesJahreseinkommen
        {
            get { return _AbweichungZuVersteuerndesJahreseinkommen; }
            // The setter stores the value without calling OnPropertyChanged, so no change
            // notification is raised for this property.
            set { _AbweichungZuVersteuerndesJahreseinkommen = value; }
        }

        public string VollerName
        {
            get { return _VollerName; }
            set
            {
                if (value != _VollerName)
                {
                    _VollerName = value;
                    OnPropertyChanged("VollerName");
                }
            }
        }

        public string VollerNameMitRolle
        {
            get { return _VollerNameMitRolle; }
            // The setter stores without notification. Until a value is assigned, the getter
            // returns null rather than an empty string.
            set { _VollerNameMitRolle = value; }
        }

        string _Personenangaben = "";
        public string Personenangaben
        {
            get { return _Personenangaben; }
            set
            {
                if (value != _Personenangaben)
                {
                    _Personenangaben = value;
                    OnPropertyChanged("Personenangaben");
                }
            }
        }


        string _KVAngaben = "";
        public string KVAngaben
        {
            get { return _KVAngaben; }
            set
            {
                if (value != _KVAngaben)
                {
                    _KVAngaben = value;
                    OnPropertyChanged("KVAngaben");
                }
            }
        }


        string _LohnAngaben = "";
        public string LohnAngaben
        {
            get { return _LohnAngaben; }
            set
            {
                if (value != _LohnAngaben)
                {
                    _LohnAngaben = value;
                    OnPropertyChanged("LohnAngaben");
                }
            }
        }

        /// <summary>
        /// The other name strings start empty, but this one starts as "Herr" until a value is
        /// assigned.
        /// </summary>
        string _NachnameMitAnrede = "Herr";
        public string NachnameMitAnrede
        {
            get { return _NachnameMitAnrede; }
            set
            {
                if (value != _NachnameMitAnrede)
                {
                    _NachnameMitAnrede = value;
                    OnPropertyChanged("NachnameMitAnrede");
                }
            }
        }

        string _VollerNameMitAnrede = string.Empty;
        public string VollerNameMitAnrede
        {

            get { return _VollerNameMitAnrede; }
            set
            {
                if (value != _VollerNameMitAnrede)
                {
                    _VollerNameMitAnrede = value;
                    OnPropertyChanged("VollerNameMitAnrede");
                }
            }
        }

        string _VollerNameMitAnredeHerrn = string.Empty;
        public string VollerNameMitAnredeHerrn
        {
            get { return _VollerNameMitAnredeHerrn; }
            set
            {
                if (value != _VollerNameMitAnredeHerrn)
                {
                    _VollerNameMitAnredeHerrn = value;
                    OnPropertyChanged("VollerNameMitAnredeHerrn");
                }
            }
        }

        string _VollerNameMitAnredePlusSehrGeehrt = string.Empty;
        public string VollerNameMitAnredePlusSehrGeehrt
        {
            get { return _VollerNameMitAnredePlusSehrGeehrt; }
            set
            {
                if (value != _VollerNameMitAnredePlusSehrGeehrt)
                {
                    _VollerNameMitAnredePlusSehrGeehrt = value;
                    OnPropertyChanged("VollerNameMitAnredePlusSehrGeehrt");
                }
            }
        }


        /// <summary>
        /// _Geschlecht has no initializer, so it starts at the default value of eGeschlecht.
        /// </summary>
        eGeschlecht _Geschlecht;
        public eGeschlecht Geschlecht
        {
            get { return _Geschlecht; }
            set
            {
                if (value != _Geschlecht)
                {
                    _Geschlecht = value;
                    OnPropertyChanged("Geschlecht");
                }
            }
        }



        eVisibility _ZeigeAbweichendesBundeslandFuerKirchensteuer = eVisibility.Collapsed;
        public eVisibility ZeigeAbweichendesBundeslandFuerKirchensteuer
        {
            get { return _ZeigeAbweichendesBundeslandFuerKirchensteuer; }
            set
            {
                if (value != _ZeigeAbweichendesBundeslandFuerKirchensteuer)
                {
                    _ZeigeAbweichendesBundeslandFuerKirchensteuer = value;
                    OnPropertyChanged("ZeigeAbweichendesBundeslandFuerKirchensteuer");
                }
            }
        }

        /// <summary>
        /// This field, along with _ZeigeSteuerklasse, _ZeigeKirchensteuerpflichtig and
        /// _ZeigeGehaltsangaben below, has no initializer. Each of them starts at the default value
        /// of eVisibility.
        /// </summary>
        eVisibility _ZeigeMinijobAngaben;
        public eVisibility ZeigeMinijobAngaben
        {
            get { return _ZeigeMinijobAngaben; }
            set
            {
                if (value != _ZeigeMinijobAngaben)
                {
                    _ZeigeMinijobAngaben = value;
                    OnPropertyChanged("ZeigeMinijobAngaben");
                }
            }
        }




        /// <summary>
        /// Blendet den Hinweis auf eine Anzeige des Beitrags zur Absicherung über ein Versorgungswerk ein
        /// Anstelle des normalen Beitrags.
        /// </summary>
        eVisibility _ZeigeBeitragVersorgungswerk = eVisibility.Collapsed;
        public eVisibility ZeigeBeitragVersorgungswerk
        {
            get { return _ZeigeBeitragVersorgungswerk; }
            set
            {
                if (value != _ZeigeBeitragVersorgungswerk)
                {
                    _ZeigeBeitragVersorgungswerk = value;
                    OnPropertyChanged("ZeigeBeitragVersorgungswerk");
                }
            }
        }


        /// <summary>
        /// Blendet den Hinweis ein, dass bei diesen Angaben andere Vorgaben für den Vorstand gelten.
        /// </summary>
        eVisibility _ZeigeVorgabenVorstand = eVisibility.Collapsed;
        public eVisibility ZeigeVorgabenVorstand
        {
            get { return _ZeigeVorgabenVorstand; }
            set
            {
                if (value != _ZeigeVorgabenVorstand)
                {
                    _ZeigeVorgabenVorstand = value;
                    OnPropertyChanged("ZeigeVorgabenVorstand");
                }
            }
        }


        eVisibility _ZeigeEinkeunfte = eVisibility.Collapsed;
        public eVisibility ZeigeEinkeunfte
        {
            get { return _ZeigeEinkeunfte; }
            set
            {
                if (value != _ZeigeEinkeunfte)
                {
                    _ZeigeEinkeunfte = value;
                    OnPropertyChanged("ZeigeEinkeunfte");
                }
            }
        }

        eVisibility _ZeigeBruttoGehalt = eVisibility.Collapsed;
        public eVisibility ZeigeBruttoGehalt
        {
            get { return _ZeigeBruttoGehalt; }
            set
            {
                if (value != _ZeigeBruttoGehalt)
                {
                    _ZeigeBruttoGehalt = value;
                    OnPropertyChanged("ZeigeBruttoGehalt");
                }
            }
        }

        eVisibility _ZeigeSteuerklasse;
        public eVisibility ZeigeSteuerklasse
        {
            get { return _ZeigeSteuerklasse; }
            set
            {
                if (value != _ZeigeSteuerklasse)
                {
                    _ZeigeSteuerklasse = value;
                    OnPropertyChanged("ZeigeSteuerklasse");
                }
            }
        }



        eVisibility _ZeigeKirchensteuerpflichtig;
        public eVisibility ZeigeKirchensteuerpflichtig
        {
            get { return _ZeigeKirchensteuerpflichtig; }
            set
            {
                if (value != _ZeigeKirchensteuerpflichtig)
                {
                    _ZeigeKirchensteuerpflichtig = value;
                    OnPropertyChanged("ZeigeKirchensteuerpflichtig");
                }
            }
        }

        eVisibility _ZeigeGehaltsangaben;
        public eVisibility ZeigeGehaltsangaben
        {
            get { return _ZeigeGehaltsangaben; }
            set
            {
                if (value != _ZeigeGehaltsangaben)
                {
                    _ZeigeGehaltsangaben = value;
                    OnPropertyChanged("ZeigeGehaltsangaben");
                }
            }
        }

        eVisibility _ZeigeRentenangaben = eVisibility.Collapsed;
        public eVisibility ZeigeRentenangaben
        {
            get { return _ZeigeRentenangaben; }
            set
            {
                if (value != _ZeigeRentenangaben)
                {
                    _ZeigeRentenangaben = value;
                    OnPropertyChanged("ZeigeRentenangaben");
                }
            }
        }


        eVisibility _ZeigeFGKVBeitrag = eVisibility.Collapsed;
        public eVisibility ZeigeFGKVBeitrag
        {
            get { return _ZeigeFGKVBeitrag; }
            // Unlike the visibility properties around it, this setter stores the value without a
            // change notification.
            set { _ZeigeFGKVBeitrag = value; }
        }


        eVisibility _ZeigePKVTabs = eVisibility.Collapsed;
        public eVisibility ZeigePKVTabs
        {
            get { return _ZeigePKVTabs; }
            set
            {
                if (value != _ZeigePKVTabs)
                {
                    _ZeigePKVTabs = value;
                    OnPropertyChanged("ZeigePKVTabs");
                }
            }
        }

        /// <summary>
        /// The reset goes through the LeistungenTodesfall setter, so a notification is raised only
        /// when the stored value is not already 0.
        /// </summary>
        internal void SetzeLeistungenTodesfall()
        {
            LeistungenTodesfall = 0;
        }

        double _LeistungenTodesfall;
        /// <summary>
        /// Leistungen im Todesfall von der Privatkrankenversicherung
        /// </summary>
        public double LeistungenTodesfall
        {
            get { return _LeistungenTodesfall; }
            set
            {
                // For double values, NaN != NaN is true. Assigning NaN while NaN is stored
                // therefore passes the check and raises a notification every time.
                if (value != _LeistungenTodesfall)
                {
                    _LeistungenTodesfall = value;
                    OnPropertyChanged("LeistungenTodesfall");
                }
            }
        }

        bool _GeburtsdatumUnplausibel;
        public bool GeburtsdatumUnplausibel
        {
            get { return _GeburtsdatumUnplausibel; }
            // The setter stores the flag without notification.
            set { _GeburtsdatumUnplausibel = value; }
        }

        List<GKVZusatzbeitragsInfo> _GKVZusatzbeitraege;
        internal List<GKVZusatzbeitragsInfo> GKVZusatzbeitraege
        {
            get { return _GKVZusatzbeitraege; }
            // This property is internal, and its setter stores without notification. DeepCopy
            // reads Count on it, so it must not be null when DeepCopy runs.
            set { _GKVZusatzbeitraege = value; }
        }


        List<PKVBeitragJahr> _PKVBeitraege;
        public List<PKVBeitragJahr> PKVBeitraege
        {
            get { return _PKVBeitraege; }
            // Chart and DeepCopy both iterate this list, so it must not be null when either runs.
            // The setter raises no notification, and none for Chart either.
            set { _PKVBeitraege = value; }
        }

        public Finanzplaner.Allgemein.Charts.BarChartDescription Chart
        {
            // Each read builds a new BarChartDescription from the current PKVBeitraege, and
            // nothing is cached. Nothing in this class raises a notification named Chart, so a
            // caller must read the property again to see changed contributions.
            get
            {
                Allgemein.Charts.BarChartDescription BC = new Finanzplaner.Allgemein.Charts.BarChartDescription();
                Allgemein.Charts.BarSequence BS = new Finanzplaner.Allgemein.Charts.BarSequence("", Finanzplaner.Allgemein.Charts.BarSequence.eBarSequenceOnlineColor.blue);
                Allgemein.Charts.XAxisTextSequence XS = new Allgemein.Charts.XAxisTextSequence();

                // An empty PKVBeitraege leaves both sequences empty. The chart is still assembled
                // and gets its headline below.
                for (int i = 0; i < PKVBeitraege.Count; i++)
                {
                    PKVBeitragJahr beitrag = PKVBeitraege[i];
                    // The text passed with each bar holds the year, a blank line, and then the
                    // total and the three part amounts, one per CRLF-separated line.
                    string text = "Jahr: " + beitrag.Jahr.ToString() +
                        "\r\n\r\nPKV-Gesamt: " + beitrag.PKV_Summe.toEuroString(eStringFormatZero.value, false) +
                        "\r\nBeitrag Basis-Leistungen: " + beitrag.PKV_BeitragBasisleistungen.toEuroString(eStringFormatZero.value, false) +
                        "\r\nBeitrag Komfortleistungen-Leistungen: " + beitrag.PKV_BeitragKomfortleistungen.toEuroString(eStringFormatZero.value, false) +
                        "\r\nBeitrag Pflege: " + beitrag.PKV_BeitragPflege.toEuroString(eStringFormatZero.value, false);

                    // Bar i and x-axis label i come from the same list entry, so both sequences
                    // always have the same length and order. Adding or skipping an entry in only
                    // one of them would put bars under the wrong years. The bar height is
                    // PKV_Summe; the other three amounts appear only in the text.
                    BS.Add(beitrag.PKV_Summe, "", text, true);
                    XS.Add(beitrag.Jahr.ToString());
                }

                // The x-axis sequence is added before the bar sequence. Both are complete at this
                // point because the loop has finished.
                BC.Add(XS);
                BC.Add(BS);

                // RemoveEmptyStuff and CalculateVerticalValuesList run after both sequences have
                // been added and before the headline is set.
                BC.RemoveEmptyStuff();

                BC.CalculateVerticalValuesList();

                BC.Headline = new ChartHeadline("Verlauf der PKV-Beiträge");

                return BC;
            }
        }

        PKVBeitragJahr _PKVBeitraegeSumme;
        public PKVBeitragJahr PKVBeitraegeSumme
        {
            get { return _PKVBeitraegeSumme; }
            set { _PKVBeitraegeSumme = value; }
        }





        string _PKVHinweis = string.Empty;
        public string PKVHinweis
        {
            get { return _PKVHinweis; }
            set
            {
                if (value != _PKVHinweis)
                {
                    _PKVHinweis = value;
                    OnPropertyChanged("PKVHinweis");
                }
            }
        }

        #endregion




        #region Konstruktoren


        /// <summary>
        /// Each assignment below goes through its property setter. For the notifying setters, the
        /// new value differs from the previous null, so OnPropertyChanged is called during
        /// construction.
        /// </summary>
        public ErwachsenerErgebnisse()
        {
            GehaltsrechnerErgebnis = new GehaltsrechnerErgebnis();
            Alter = new AlterErgebnis();
            // 130 is only the initial capacity, and the list starts with Count 0.
            PKVBeitraege = new List<PKVBeitragJahr>(130);
            GKVZusatzbeitraege = new List<GKVZusatzbeitragsInfo>();
            PKVBeitraegeSumme = new PKVBeitragJahr();

            KrankenversicherungListe = new List<string>(3);
            // The list held after construction is the one GetEnumItems returns for
            // eBerufsgruppe.Angestellter.
            KrankenversicherungListe = KrankenversicherungConverter.GetEnumItems(eBerufsgruppe.Angestellter);
            // Steuerklassen receives the value of EnumItemsLedig as returned, with no copy made
            // here. DeepCopy later copies its entries into a new list of its own.
            Steuerklassen = SteuerklasseConverter.EnumItemsLedig;
        }

        #endregion

        #region Deep Copy

        /// <summary>
        /// PKVBeitraege, GKVZusatzbeitraege, PKVBeitraegeSumme, KrankenversicherungListe,
        /// Steuerklassen, Alter and GehaltsrechnerErgebnis must all be non-null. The two result
        /// lists must also hold no null entries. Otherwise a NullReferenceException is thrown
        /// partway through, and no copy is returned.
        /// </summary>
        public ErwachsenerErgebnisse DeepCopy()
        {
            // MemberwiseClone copies every field as it stands, so reference-type fields start out
            // pointing at the original's objects. The steps below give the copy new instances for
            // both lists, the two string lists, PKVBeitraegeSumme, Alter and GehaltsrechnerErgebnis, so that editing them
            // on the copy leaves the original unchanged. Every field not replaced below stays as
            // MemberwiseClone left it.
            var Copy = (ErwachsenerErgebnisse)MemberwiseClone();

            // Entries are copied one by one in index order, each through its own DeepCopy. The
            // copy therefore keeps the original's year order, which Chart uses for both bars and
            // axis labels.
            Copy.PKVBeitraege = new List<PKVBeitragJahr>();
            for (int i = 0; i < PKVBeitraege.Count; i++)
            {
                Copy.PKVBeitraege.Add(PKVBeitraege[i].DeepCopy());
            }

            // This is the same element-wise copy as above. An empty original list yields an empty
            // new list.
            Copy.GKVZusatzbeitraege = new List<GKVZusatzbeitragsInfo>();
            for (int i = 0; i < GKVZusatzbeitraege.Count; i++)
            {
                Copy.GKVZusatzbeitraege.Add(GKVZusatzbeitraege[i].DeepCopy());
            }

            Copy.PKVBeitraegeSumme = PKVBeitraegeSumme.DeepCopy();

            // Strings are immutable, so copying the entry references is enough; only the list
            // itself has to be a new instance. The copy is assigned through the notifying setter.
            Copy.KrankenversicherungListe = new List<string>();
            foreach (var DI in KrankenversicherungListe)
            {
                Copy.KrankenversicherungListe.Add(DI);
            }

            Copy.Steuerklassen = new List<string>();
            foreach (var DI in Steuerklassen)
            {
                Copy.Steuerklassen.Add(DI);
            }

            // These two are assigned to backing fields, not to the properties, so the copy raises
            // no notification for Alter or GehaltsrechnerErgebnis. The list assignments above, by
            // contrast, go through their setters.
            Copy._Alter = Alter.DeepCopy();
            Copy._GehaltsrechnerErgebnis = new GehaltsrechnerErgebnis { Beschreibung = GehaltsrechnerErgebnis.Beschreibung };
            // The new instance must exist before this call. The original's CopyValues receives the
            // copy's GehaltsrechnerErgebnis as its argument, with only Beschreibung set in the
            // initializer beforehand.
            GehaltsrechnerErgebnis.CopyValues(Copy._GehaltsrechnerErgebnis);

            return Copy;
        }

        #endregion
    }
}

/*
 * Keeps a list of advisory topics, each with its own tasks, as input, and flattens them into a
 * result list with one row per task that also carries the topic's description and priority. Update
 * sorts the topics, clears the rows and rebuilds them, so the rows only reflect the input as of
 * the last call. Save writes only the input as XML. Load reads a file into a fresh input object,
 * appends its topics to the current ones and then calls Update to rebuild the rows. SetzeBeispiel
 * fills two sample topics but does not call Update itself.
 */
using System;

using Finanzplaner.Data;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class Beratungsmanager : ViewModelBase
    {
        // Parameter
        private BeratungsmanagerEingaben _Eingaben;
        private BeratungsmanagerErgebnisse _Ergebnisse;
        /// <summary>
        /// Guards Update against re-entry: a nested call while the rows are being rebuilt returns
        /// at once instead of clearing the list in the middle of the loop.
        /// </summary>
        private bool _inUpdate = false;
        // Konstruktor

        public Beratungsmanager()
        {
            _Ergebnisse = new BeratungsmanagerErgebnisse();
            _Eingaben   = new BeratungsmanagerEingaben();
        }

        // Properties
        public BeratungsmanagerEingaben Eingaben
        {
            get
            {
                return _Eingaben;
            }
            set
            {
                _Eingaben = value;
            }
        }

        public BeratungsmanagerErgebnisse Ergebnisse
        {
            get
            {
                return _Ergebnisse;
            }
            set
            {
                _Ergebnisse = value;
            }
        }
        // Aktionen

        public void SetzeBeispiel()
        {
            // The sample starts from Eingaben.Clear(), so any topics the user entered are replaced
            // rather than merged with the sample.
            Eingaben.Clear();
            
            BeratungsmanagerThema Thema1 = new BeratungsmanagerThema();
            Thema1.Beschreibung = "Versorgungsstatus";
            Thema1.ID = 0;
            Thema1.Prio = 1;
            Thema1.AddAufgabe("Datenerfassung", Eingaben);
            Thema1.AddAufgabe("Letzter Gehaltszettel zur kontrolle", Eingaben);
            Thema1.AddAufgabe("Letzter Einkommenssteuerbescheid", Eingaben);
            Thema1.AddAufgabe("Bestandsverträge erfassen (beriets vorhanden Vorsorgen", Eingaben);
            // The same variable is reused for the second topic; the first object is already in the
            // list, so assigning a new instance does not change it.
            Eingaben.Themen.Add(Thema1);

            Thema1 = new BeratungsmanagerThema();
            Thema1.Beschreibung = "Hausrat";
            Thema1.ID = 1;
            Thema1.Prio = 3;
            Thema1.AddAufgabe("Objektdaten beschaffen, Wohnfläche, Baujahr, Wert", Eingaben);
            Thema1.AddAufgabe("Daten von eventuell vorhanden Versicherungen beschaffen", Eingaben);
            Thema1.AddAufgabe("vergleich berechnen", Eingaben);
            Eingaben.Themen.Add(Thema1);
        }

        public void Update()
        {
            if (_inUpdate)
                return;

            _inUpdate = true;

            // The sort uses the topics' own comparison, and because rows are built topic by topic
            // afterwards, the result is grouped by topic in that order.
            Eingaben.Themen.Sort();
            // Clearing first keeps repeated calls from appending duplicate rows.
            Ergebnisse.Aufgaben.Clear();

            // With the sample data, this produces four rows for "Versorgungsstatus" (Prio 1) and
            // three for "Hausrat" (Prio 3), seven in all.
            for (int i = 0; i < Eingaben.Themen.Count; i++)
            {
                BeratungsmanagerThema thema = Eingaben.Themen[i];
                for (int t = 0; t < thema.ThemaAufgaben.Count; t++)
                {
                    // The row's ID is not set here, so it keeps the default of 0.
                    BeratungsmanagerAufgabeErgebnis ergebnis = new BeratungsmanagerAufgabeErgebnis();
                    ergebnis.Thema = thema.Beschreibung;
                    ergebnis.Prio = thema.Prio;
                    ergebnis.Beschreibung = thema.ThemaAufgaben[t].Beschreibung;
                    ergebnis.Status = thema.ThemaAufgaben[t].Status;
                    ergebnis.Zuordnung = thema.ThemaAufgaben[t].Zuordnung;
                    Ergebnisse.Aufgaben.Add(ergebnis);
                }
            }
            _inUpdate = false;
        }

        public void Save(String filename)
        {
            Allgemein.XMlWriterReader x = new Allgemein.XMlWriterReader();
            // The root element name is part of the path that Load reads from: "Beratungsmanager"
            // plus "/Eingaben" gives "/Beratungsmanager/Eingaben". Renaming either side breaks
            // loading of existing files.
            MyXmlWriter xml = new MyXmlWriter("Beratungsmanager");
            x.WriteProperties(xml,Eingaben,"/Eingaben", false,false,null,false);
            xml.write();
            MyXmlReader.string_to_file(xml.get_xml_string(), filename);
        }


        public void Load(String filename)
        {
            Allgemein.XMlWriterReader x = new Allgemein.XMlWriterReader();
            MyXmlReader xml = new MyXmlReader(MyXmlReader.file_to_string(filename));
            // Reading goes into a separate object, and only its topics are copied over. Topics
            // already present stay, so loading the same file twice lists its topics twice.
            BeratungsmanagerEingaben eingab = new BeratungsmanagerEingaben();
            x.ReadProperties(xml, eingab, "/Beratungsmanager/Eingaben",true);
            for (int loop = 0; loop < eingab.Themen.Count; loop++)
            {
                Eingaben.Themen.Add(eingab.Themen[loop]);
            }

            // The result rows are not stored in the file, so they are rebuilt from the merged
            // input here.
            Update();
        }
    }

    /// <summary>
    /// One task within a topic. Every property except ID raises PropertyChanged, and only when the
    /// new value differs from the old one.
    /// </summary>
    public sealed class BeratungsmanagerAufgabe : ViewModelBaseAskDelete 
    {

        // Member
        private int _ID;
        private String _Beschreibung;
        private eZuordnung _Zuordnung;
        /// <summary>
        /// This is a public field that starts as an empty string, while Beschreibung starts as
        /// null. Writing the field directly skips the change notification of Bemerkungen.
        /// </summary>
        public String _Bemerkungen = String.Empty;
        private DateTime _Termin;
        private eBeratungsManagerAufgabenStatus _Status;
        
        // Konstruktor
        public BeratungsmanagerAufgabe()
        {
        }

        [Allgemein.XMLParserAttribute(0, 1, "")]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        
        [Allgemein.XMLParserAttribute(0, 1, "")]
        public String Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                if (value != _Beschreibung)
                {
                    _Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        [Allgemein.XMLParserAttribute(0, 1, "")]
        public eZuordnung Zuordnung
        {
            get
            {
                return _Zuordnung;
            }
            set
            {
                if (value != _Zuordnung)
                {
                    _Zuordnung = value;
                    OnPropertyChanged("Zuordnung");
                }
            }
        }

        [Allgemein.XMLParserAttribute(0, 1, "")]
        public DateTime Termin
        {
            get
            {
                return _Termin;
            }
            set
            {
                if (value != _Termin)
                {
                    _Termin  = value;
                    OnPropertyChanged("Termin");
                }
            }
        }
        

        [Allgemein.XMLParserAttribute(0, 1, "")]
        public String Bemerkungen
        {
            get
            {
                return _Bemerkungen;
            }
            set
            {
                if (value != _Bemerkungen)
                {
                    _Bemerkungen = value;
                    OnPropertyChanged("Bemerkungen");
                }
            }
        }

        [Allgemein.XMLParserAttribute(0, 1, "")]
        public eBeratungsManagerAufgabenStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (value != _Status)
                {
                    _Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// Copies the backing fields directly, so the new object raises no PropertyChanged events
        /// while it is filled. All copied values are strings, enums, DateTime or int, so later
        /// changes to either object do not affect the other.
        /// </summary>
        public BeratungsmanagerAufgabe DeepCopy()
        {
            BeratungsmanagerAufgabe coppy = new BeratungsmanagerAufgabe();
            coppy.ID = ID;
            coppy._Beschreibung = _Beschreibung;
            coppy._Zuordnung = _Zuordnung;
            coppy._Status = _Status;
            coppy._Termin = _Termin;
            coppy._Bemerkungen = _Bemerkungen;
            return coppy;
        }
    }


    /// <summary>
    /// A flat row built by Manager.Update from one topic and one of its tasks. Its setters raise no
    /// change notification, so the UI only sees new values when Update replaces the rows.
    /// </summary>
    public sealed class  BeratungsmanagerAufgabeErgebnis
    {
        
        private int _ID;
        private int _Prio;
        private String _Thema;
        
        private String _Beschreibung;
        private eZuordnung _Zuordnung;
        eBeratungsManagerAufgabenStatus _Status;

        public BeratungsmanagerAufgabeErgebnis()
        {
        }

        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Prio is taken from the topic, not the task, so all rows of one topic share the same
        /// value.
        /// </summary>
        public int Prio
        {
            get
            {
                return _Prio;
            }
            set
            {
                _Prio = value;
            }
        }

        /// <summary>
        /// Thema holds the topic's Beschreibung text, not a reference to the topic object, so
        /// editing the topic later does not change this row until the next Update.
        /// </summary>
        public String Thema
        {
            get
            {
                return _Thema;
            }
            set
            {
                _Thema = value;
            }
        }

        public String Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                _Beschreibung = value;
            }
        }

        public eZuordnung Zuordnung
        {
            get
            {
                return _Zuordnung;
            }
            set
            {
                _Zuordnung = value;
            }
        }
        public eBeratungsManagerAufgabenStatus Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
            }
        }
    }
}

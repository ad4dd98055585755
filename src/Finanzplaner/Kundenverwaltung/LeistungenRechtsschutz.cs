/*
 * Holds a customer's legal protection benefits as change-notifying properties, alongside a
 * companion object that carries display state derived from them. Each setter stores a value only
 * when it differs from the current one and then raises PropertyChanged under the property's name;
 * Deckungssumme first passes its value through MinMaxHelper. UnbegrenzteDeckung is the one setter
 * that also writes into Ergebnisse, switching whether the cover sum is shown. IsEmpty and
 * GetLeistungsText only read the properties, while Copy and DeepCopy move raw field values between
 * instances without notifications, and DeepCopy carries the visibility across separately.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Legal protection benefits: cover sum or unlimited cover, deductible and covered areas,
    /// summarised by GetLeistungsText.
    /// </summary>
    public class LeistungenRechtsschutz : ViewModelBase, IDeepCopy<LeistungenRechtsschutz>
    {
        /// <summary>
        /// Display state kept beside the benefit values; the UnbegrenzteDeckung setter dereferences
        /// it, so it has to be non-null before that property changes.
        /// </summary>
        LeistungenRechtsschutzErgebnisse _Ergebnisse;

        double _Selbstbehalt;
        double _Deckungssumme;
        eDeckungssummeArt _DeckungssummeArt;

        bool _PrivatRechtsschutz;
        bool _VerkehrsRechtsschutz;
        bool _ArbeitsRechtsschutz;
        bool _WohnungGrundstueckRechtsschutz;
        bool _MieterRechtsschutz;
        bool _VermieterRechtsschutz;
        bool _FamilienRechtsschutz;
        bool _UnbegrenzteDeckung;

        public LeistungenRechtsschutz()
        {
            // Created here so the UnbegrenzteDeckung setter has an Ergebnisse to write into. A
            // fresh Ergebnisse starts Visible and _UnbegrenzteDeckung starts false, so both agree
            // from construction.
            Ergebnisse = new LeistungenRechtsschutzErgebnisse();
        }

        public LeistungenRechtsschutzErgebnisse Ergebnisse
        {
            get
            {
                return _Ergebnisse;
            }
            // Replacing Ergebnisse raises no PropertyChanged, and the new object's
            // ZeigeDeckungsSumme is not brought in line with UnbegrenzteDeckung.
            set
            {
                _Ergebnisse = value;
            }
        }

        /// <summary>
        /// WohnungGrundstueckRechtsschutz, UnbegrenzteDeckung and DeckungssummeArt do not take part
        /// in this check.
        /// </summary>
        public override bool IsEmpty()
        {
            // Returns false as soon as one amount is non-zero or one listed area is set. Example:
            // only UnbegrenzteDeckung true gives true here, even though GetLeistungsText then
            // returns "Unbegrenzte Deckung". A negative amount also counts as non-zero.
            if (Selbstbehalt != 0
                || Deckungssumme != 0
                || PrivatRechtsschutz
                || VerkehrsRechtsschutz
                || ArbeitsRechtsschutz
                || MieterRechtsschutz
                || VermieterRechtsschutz
                || FamilienRechtsschutz)
                return false;
            return true;
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Selbstbehalt
        {
            get
            {
                return _Selbstbehalt;
            }
            set
            {
                // The equality guard makes assigning the current value a no-op with no
                // notification, which keeps repeated bindings or loads from firing change events.
                if (value != _Selbstbehalt)
                {
                    _Selbstbehalt = value;
                    OnPropertyChanged("Selbstbehalt");
                }
            }
        }

        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Deckungssumme
        {
            get
            {
                return _Deckungssumme;
            }
            set
            {
                // Checked by MinMaxHelper against a limit of 100000000 before the comparison.
                // Selbstbehalt has no such check.
                MinMaxHelper.CheckMinMax(ref value, 100000000);
                // The stored and compared value is whatever CheckMinMax leaves in value after the
                // ref call, not necessarily the number the caller assigned.
                if (_Deckungssumme != value)
                {
                    _Deckungssumme = value;
                    OnPropertyChanged("Deckungssumme");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public eDeckungssummeArt DeckungssummeArt
        {
            get
            {
                return _DeckungssummeArt;
            }
            set
            {
                // Same guard-then-notify pattern as the other setters; the enum value is stored
                // exactly as given, with no range check.
                if (value != _DeckungssummeArt)
                {
                    _DeckungssummeArt = value;
                    OnPropertyChanged("DeckungssummeArt");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool PrivatRechtsschutz
        {
            get
            {
                return _PrivatRechtsschutz;
            }
            set
            {
                if (value != _PrivatRechtsschutz)
                {
                    _PrivatRechtsschutz = value;
                    OnPropertyChanged("PrivatRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool VerkehrsRechtsschutz
        {
            get
            {
                return _VerkehrsRechtsschutz;
            }
            set
            {
                if (value != _VerkehrsRechtsschutz)
                {
                    _VerkehrsRechtsschutz = value;
                    OnPropertyChanged("VerkehrsRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool ArbeitsRechtsschutz
        {
            get
            {
                return _ArbeitsRechtsschutz;
            }
            set
            {
                if (value != _ArbeitsRechtsschutz)
                {
                    _ArbeitsRechtsschutz = value;
                    OnPropertyChanged("ArbeitsRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool WohnungGrundstueckRechtsschutz
        {
            get
            {
                return _WohnungGrundstueckRechtsschutz;
            }
            set
            {
                if (value != _WohnungGrundstueckRechtsschutz)
                {
                    _WohnungGrundstueckRechtsschutz = value;
                    OnPropertyChanged("WohnungGrundstueckRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool MieterRechtsschutz
        {
            get
            {
                return _MieterRechtsschutz;
            }
            set
            {
                if (value != _MieterRechtsschutz)
                {
                    _MieterRechtsschutz = value;
                    OnPropertyChanged("MieterRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool VermieterRechtsschutz
        {
            get
            {
                return _VermieterRechtsschutz;
            }
            set
            {
                if (value != _VermieterRechtsschutz)
                {
                    _VermieterRechtsschutz = value;
                    OnPropertyChanged("VermieterRechtsschutz");
                }
            }
        }

        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool FamilienRechtsschutz
        {
            get
            {
                return _FamilienRechtsschutz;
            }
            set
            {
                if (value != _FamilienRechtsschutz)
                {
                    _FamilienRechtsschutz = value;
                    OnPropertyChanged("FamilienRechtsschutz");
                }
            }
        }
        
        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool UnbegrenzteDeckung
        {
            get
            {
                return _UnbegrenzteDeckung;
            }
            set
            {
                // Only toggles the visibility of the cover sum. Deckungssumme keeps its value and
                // still counts in IsEmpty.
                if (value != _UnbegrenzteDeckung)
                {
                    _UnbegrenzteDeckung = value;
                    // Ergebnisse raises its own ZeigeDeckungsSumme change before
                    // UnbegrenzteDeckung is announced below, so listeners on UnbegrenzteDeckung
                    // already see the updated visibility.
                    if (_UnbegrenzteDeckung == true)
                        Ergebnisse.ZeigeDeckungsSumme = eVisibility.Collapsed;
                    else
                        Ergebnisse.ZeigeDeckungsSumme = eVisibility.Visible;
                    // Raised only on a real change, so setting true twice collapses the cover sum
                    // once and notifies once.
                    OnPropertyChanged("UnbegrenzteDeckung");
                }
            }
        }

        /// <summary>
        /// Unlimited cover takes precedence over Deckungssumme, and a zero cover sum or deductible
        /// is omitted. The areas follow in a fixed order. Example: cover 500000, deductible 150,
        /// Privat and Verkehr set gives "Deckungssumme &lt;500000 formatted&gt;, Selbstbeteiligung
        /// &lt;150 formatted&gt;, Privat, Verkehr". Nothing set returns "".
        /// </summary>
        public string GetLeistungsText()
        {
            List<String> Leistungsliste = new List<string>();

            // When unlimited cover is set, the cover sum is left out of the text even if non-zero.
            // Example: UnbegrenzteDeckung true with Deckungssumme 500000 yields only "Unbegrenzte
            // Deckung" as the first entry.
            if (UnbegrenzteDeckung == true)
                Leistungsliste.Add("Unbegrenzte Deckung");
            else if (Deckungssumme != 0)
                Leistungsliste.Add("Deckungssumme " + Deckungssumme.toEuroStringOhneCents(false, false));

            // The deductible is listed independently of the cover branch above, so it appears with
            // unlimited cover as well as with a cover sum.
            if (Selbstbehalt != 0)
                Leistungsliste.Add("Selbstbeteiligung " + Selbstbehalt.toEuroStringOhneCents(false, false));

            // The order of these checks sets the text order, which differs from the property
            // order: Familie comes first and Verkehr last. ArbeitsRechtsschutz is labelled
            // "Beruf/Arbeit" in the text.
            if (FamilienRechtsschutz == true)
                Leistungsliste.Add("Familie");

            if (PrivatRechtsschutz == true)
                Leistungsliste.Add("Privat");

            if (ArbeitsRechtsschutz == true)
                Leistungsliste.Add("Beruf/Arbeit");

            if (MieterRechtsschutz == true)
                Leistungsliste.Add("Mieter");

            if (VermieterRechtsschutz == true)
                Leistungsliste.Add("Vermieter");

            if (WohnungGrundstueckRechtsschutz == true)
                Leistungsliste.Add("Wohnung/Grundstück");

            if (VerkehrsRechtsschutz == true)
                Leistungsliste.Add("Verkehr");
                        
            // Entries are separated by a comma and a space; with a single entry no separator is
            // added.
            return string.Join(", ", Leistungsliste);
        }

        /// <summary>
        /// Copies from this instance into r by writing r's backing fields. As a result r raises no
        /// PropertyChanged and r.Ergebnisse is not touched. UnbegrenzteDeckung is among the
        /// copied fields.
        /// </summary>
        internal void Copy(LeistungenRechtsschutz r)
        {
            // Direct field writes bypass the setters, so the MinMaxHelper check on Deckungssumme
            // is not applied again on the target, and no equality guard runs.
            r._Selbstbehalt = _Selbstbehalt;
            r._Deckungssumme = _Deckungssumme;
            r._DeckungssummeArt = _DeckungssummeArt;
            r._PrivatRechtsschutz = _PrivatRechtsschutz;
            r._VerkehrsRechtsschutz = _VerkehrsRechtsschutz;
            r._ArbeitsRechtsschutz = _ArbeitsRechtsschutz;
            r._MieterRechtsschutz = _MieterRechtsschutz;
            r._VermieterRechtsschutz = _VermieterRechtsschutz;
            r._FamilienRechtsschutz = _FamilienRechtsschutz;
            r._WohnungGrundstueckRechtsschutz = _WohnungGrundstueckRechtsschutz;
            // Copying this field does not update r.Ergebnisse.ZeigeDeckungsSumme, so a caller
            // using Copy on an existing instance has to keep the visibility in line with
            // UnbegrenzteDeckung itself.
            r._UnbegrenzteDeckung = _UnbegrenzteDeckung;
        }

        public LeistungenRechtsschutz DeepCopy()
        {
            // Creates a new instance rather than a clone, so the copy gets its own Ergebnisse with
            // this instance's ZeigeDeckungsSumme and none of its listeners.
            LeistungenRechtsschutz tmp = new LeistungenRechtsschutz();
            Copy(tmp);
            // Needed because Copy leaves the new Ergebnisse at its default Visible; without this
            // line a copy with UnbegrenzteDeckung true would still show the cover sum. The write
            // goes through the property, so it notifies only if the value actually changes.
            tmp.Ergebnisse.ZeigeDeckungsSumme = Ergebnisse.ZeigeDeckungsSumme;
            return tmp;
        }
    }

    /// <summary>
    /// Display results for a LeistungenRechtsschutz. Its only state is whether the cover sum is
    /// shown, which the owner's UnbegrenzteDeckung setter and DeepCopy keep up to date.
    /// </summary>
    public class LeistungenRechtsschutzErgebnisse : ViewModelBase
    {
        /// <summary>
        /// Public field, so writing it directly bypasses the ZeigeDeckungsSumme change
        /// notification.
        /// </summary>
        public eVisibility _ZeigeDeckungsSumme = eVisibility.Visible;

        public LeistungenRechtsschutzErgebnisse()
        {
        }

        public eVisibility ZeigeDeckungsSumme
        {
            get
            {
                return _ZeigeDeckungsSumme;
            }

            set
            {
                // Notifies only on an actual change, so the owner setting Visible when it is
                // already Visible raises nothing here.
                if (value != _ZeigeDeckungsSumme)
                {
                    _ZeigeDeckungsSumme = value;
                    OnPropertyChanged("ZeigeDeckungsSumme");
                }
            }
        }
    }
}

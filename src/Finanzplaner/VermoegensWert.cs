/*
 * Holds one non-investment asset of the household as a bindable object: its kind, owner, value,
 * animal details, asset-class shares and heir numbers. It keeps a VermoegenswertErgebnis of
 * derived flags and visibilities in step with these inputs. Every persisted input setter skips
 * unchanged values, then calls UpdateErgebnisse before raising PropertyChanged, so listeners
 * already see refreshed results; display-only properties such as Farbe notify without
 * recalculating. The asset overview reads the same object through the Vorsorgeart and
 * Rueckkaufswert mappings. CheckVermoegenswert collects input errors for the sidebar, DeepCopy
 * produces a separate copy, and IsUpdate decides whether an incoming asset matches this one.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner
{
    /// <summary>
    /// A valuable asset of the household that is no investment: vehicle, animal, art, jewellery,
    /// collections. Vehicles and animals bring liability questions with them.
    /// </summary>
    public sealed class VermoegensWert : ViewModelBaseAskDelete, IDeepCopy<VermoegensWert>, IListElement, IVSAVorsorge
    {
        private int _iD;
        /// <summary>
        /// Each new asset gets a fresh GUID text as its identity. DeepCopy keeps it, so a copy
        /// carries the same FP24ID as its source.
        /// </summary>
        private string _fP24ID = Guid.NewGuid().ToString();
        private string _externalID = string.Empty;
        private eArtVermoegenswert _artVermoegenswert;
        private string _beschreibung = string.Empty;
        private eZuordnung _zuordnung = eZuordnung.Kunde;
        private bool _aktiv = true;
        /// <summary>
        /// Null means no value entered. CheckVermoegenswert warns about it for non-animals, and the
        /// overview reads it as 0.
        /// </summary>
        private double? _betrag;
        private DateTime _betragsDatum = DateTime.MinValue;
        private bool _ersatzinvestitionNotwendig;
        private string _rufname = string.Empty;
        private bool? _listenHund;
        private FinanzAnalyseNormverwendungszweck _finanzAnalyseNormZuordnung;
        private double _anteil_Nominalkapital_Prozent;
        private double _anteil_Produktivkapital_Prozent;
        private double _anteil_Rohstoffe_Prozent;
        /// <summary>
        /// The four shares start at 0, 0, 0 and 100, which add up to 100, so a new asset does not
        /// trip the sum check in UpdateErgebnisse.
        /// </summary>
        private double _anteil_intrinsische_Werte_Prozent = 100;
        private int _iD1;
        private int _iD2;
        /// <summary>
        /// Only ever set to true, by UpdateErgebnisse; nothing here sets it back to false.
        /// </summary>
        private bool _changeItFix;
        private fpColor _farbe;
        private IList<string> _zuordnungenListVermoegen;
        /// <summary>
        /// Created with the asset. UpdateErgebnisse writes into this object and stops without error
        /// when it has been replaced by null.
        /// </summary>
        private VermoegenswertErgebnis _ergebnisse = new VermoegenswertErgebnis();

        /// <summary>
        /// Does not call UpdateErgebnisse, so the result keeps the VermoegenswertErgebnis defaults
        /// until the first input changes.
        /// </summary>
        public VermoegensWert()
        {
            // Ohne Verwendungszweck (keiner) wie bei Beteiligung; die Finanzanalyse liest ihn bei jedem Wert.
            this._finanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
        }

        [XMLParser(0, 1, "")]
        public int ID
        {
            get => this._iD;
            set
            {
                if (value == this._iD)
                    return;
                this._iD = value;
                // Results are refreshed first so that PropertyChanged handlers read current flags.
                // ID takes no part in the calculation, yet it still triggers the refresh and the
                // share check.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ID));
            }
        }

        /// <summary>
        /// Die Kennung, unter der ältere Falldateien Verweise auf dieses Objekt speichern; beim
        /// Laden werden solche Verweise über sie auf die FP24ID umgestellt.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string StringId { get; set; }

        [XMLParser(0, 1, "")]
        public string FP24ID
        {
            get => this._fP24ID;
            set
            {
                if (value == this._fP24ID)
                    return;
                this._fP24ID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(FP24ID));
            }
        }

        [XMLParser(0, 1, "")]
        public string ExternalID
        {
            get => this._externalID;
            set
            {
                if (value == this._externalID)
                    return;
                this._externalID = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ExternalID));
            }
        }

        [XMLParser(0, 1, "")]
        public eArtVermoegenswert ArtVermoegenswert
        {
            get => this._artVermoegenswert;
            set
            {
                if (value == this._artVermoegenswert)
                    return;
                // The kind drives nearly every flag in the result. For example, switching from KFZ
                // to Hund clears isKFZ, sets isTier and shows the animal inputs instead of the
                // value input.
                this._artVermoegenswert = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ArtVermoegenswert));
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        [XMLParser(0, 1, "")]
        public eZuordnung Zuordnung
        {
            get => this._zuordnung;
            set
            {
                if (value == this._zuordnung)
                    return;
                this._zuordnung = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Zuordnung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => this._aktiv;
            set
            {
                if (value == this._aktiv)
                    return;
                this._aktiv = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        /// <summary>
        /// Value; null when not entered.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double? Betrag
        {
            get => this._betrag;
            set
            {
                // Boxed comparison: null against null is unchanged, and null against 0 is a
                // change.
                if (Equals(value, this._betrag))
                    return;
                this._betrag = value;
                // Besides the flags, this updates WertHochrechnung, which takes the value or 0.
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Betrag));
            }
        }

        [XMLParser(0, 1, "")]
        public DateTime BetragsDatum
        {
            get => this._betragsDatum;
            set
            {
                if (value == this._betragsDatum)
                    return;
                this._betragsDatum = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(BetragsDatum));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ErsatzinvestitionNotwendig
        {
            get => this._ersatzinvestitionNotwendig;
            set
            {
                if (value == this._ersatzinvestitionNotwendig)
                    return;
                // Only a flag. Zielkapital and ZielZeitpunkt are auto-properties that neither
                // notify nor recalculate.
                this._ersatzinvestitionNotwendig = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ErsatzinvestitionNotwendig));
            }
        }

        /// <summary>
        /// Call name of an animal.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Rufname
        {
            get => this._rufname;
            set
            {
                if (value == this._rufname)
                    return;
                // A non-empty Rufname also changes BeschreibungsText for animals. For example,
                // Hund with Rufname Bello reads "Hund Bello", because the enum member prints by
                // name.
                this._rufname = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Rufname));
            }
        }

        /// <summary>
        /// A dog of a breed on a dangerous-dog list; null when not answered.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool? ListenHund
        {
            get => this._listenHund;
            set
            {
                // Three states: null (not answered) differs from false, and only null triggers the
                // Hund error in CheckVermoegenswert.
                if (Equals(value, this._listenHund))
                    return;
                this._listenHund = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ListenHund));
            }
        }

        [XMLParser(0, 1, "")]
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung
        {
            get => this._finanzAnalyseNormZuordnung;
            set
            {
                if (Equals(value, this._finanzAnalyseNormZuordnung))
                    return;
                this._finanzAnalyseNormZuordnung = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(FinanzAnalyseNormZuordnung));
            }
        }

        /// <summary>
        /// The four Anteil_ setters share one rule: after any of them, UpdateErgebnisse checks
        /// whether the shares add up to exactly 100.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Anteil_Nominalkapital_Prozent
        {
            get => this._anteil_Nominalkapital_Prozent;
            set
            {
                if (Equals(value, this._anteil_Nominalkapital_Prozent))
                    return;
                this._anteil_Nominalkapital_Prozent = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anteil_Nominalkapital_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_Produktivkapital_Prozent
        {
            get => this._anteil_Produktivkapital_Prozent;
            set
            {
                if (Equals(value, this._anteil_Produktivkapital_Prozent))
                    return;
                this._anteil_Produktivkapital_Prozent = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anteil_Produktivkapital_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_Rohstoffe_Prozent
        {
            get => this._anteil_Rohstoffe_Prozent;
            set
            {
                if (Equals(value, this._anteil_Rohstoffe_Prozent))
                    return;
                this._anteil_Rohstoffe_Prozent = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anteil_Rohstoffe_Prozent));
            }
        }

        [XMLParser(0, 1, "")]
        public double Anteil_intrinsische_Werte_Prozent
        {
            get => this._anteil_intrinsische_Werte_Prozent;
            set
            {
                if (Equals(value, this._anteil_intrinsische_Werte_Prozent))
                    return;
                this._anteil_intrinsische_Werte_Prozent = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anteil_intrinsische_Werte_Prozent));
            }
        }

        /// <summary>
        /// Numbers of the two heirs in the succession calculator.
        /// </summary>
        [XMLParser(0, 1, "")]
        public int ID1
        {
            get => this._iD1;
            set
            {
                if (value == this._iD1)
                    return;
                this._iD1 = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ID1));
            }
        }

        [XMLParser(0, 1, "")]
        public int ID2
        {
            get => this._iD2;
            set
            {
                if (value == this._iD2)
                    return;
                this._iD2 = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(ID2));
            }
        }

        /// <summary>
        /// Not persisted and not followed by UpdateErgebnisse; UpdateErgebnisse itself sets it to
        /// true when the shares do not add up to 100.
        /// </summary>
        public bool ChangeItFix
        {
            get => this._changeItFix;
            set
            {
                if (value == this._changeItFix)
                    return;
                this._changeItFix = value;
                OnPropertyChanged(nameof(ChangeItFix));
            }
        }

        /// <summary>
        /// This and the properties below notify only; they do not trigger a recalculation.
        /// </summary>
        public fpColor Farbe
        {
            get => this._farbe;
            set
            {
                if (Equals(value, this._farbe))
                    return;
                this._farbe = value;
                OnPropertyChanged(nameof(Farbe));
            }
        }

        /// <summary>
        /// Compared by reference, so assigning a new list with the same entries still notifies.
        /// </summary>
        public IList<string> ZuordnungenListVermoegen
        {
            get => this._zuordnungenListVermoegen;
            set
            {
                if (Equals(value, this._zuordnungenListVermoegen))
                    return;
                this._zuordnungenListVermoegen = value;
                OnPropertyChanged(nameof(ZuordnungenListVermoegen));
            }
        }

        /// <summary>
        /// Replacing the result object does not recalculate; the new object keeps its own values
        /// until the next input change.
        /// </summary>
        public VermoegenswertErgebnis Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// Raised when an asset-class share changes while the four shares do not add up to 100.
        /// </summary>
        public event Action onChangeValue;

        /// <summary>
        /// The asset kind as used by the asset overview (KFZ, Pferd ... map to the same names).
        /// </summary>
        public eVorsorgeart Vorsorgeart
        {
            get
            {
                eVorsorgeart art;
                // Matches by member name: a kind whose name also exists in eVorsorgeart maps to
                // that member, and any kind without a same-named member gives Sonstiges.
                return Enum.TryParse(this._artVermoegenswert.ToString(), out art) ? art : eVorsorgeart.Sonstiges;
            }
            set
            {
                eArtVermoegenswert art;
                // The reverse mapping. An eVorsorgeart name with no eArtVermoegenswert counterpart
                // is ignored and the kind stays as it was; otherwise the ArtVermoegenswert setter
                // runs with its recalculation.
                if (Enum.TryParse(value.ToString(), out art))
                    ArtVermoegenswert = art;
            }
        }

        /// <summary>
        /// The kind comes from ArtVermoegenswert and is not edited in the asset overview.
        /// </summary>
        public bool VorsorgeartEditingEnabled => false;

        /// <summary>
        /// The value as the asset overview reads it (0 while not entered).
        /// </summary>
        public double Rueckkaufswert
        {
            // A missing value reads as 0. Writing goes through Betrag, so it notifies and
            // recalculates, and it can never set the value back to null.
            get => this._betrag ?? 0;
            set => Betrag = value;
        }

        /// <summary>
        /// "Hund Bello" or the description.
        /// </summary>
        public string BeschreibungsText => isTier() && !string.IsNullOrEmpty(this._rufname) ? this._artVermoegenswert + " " + this._rufname : this._beschreibung;

        /// <summary>
        /// Only Hund and Pferd count as animals. This decides the animal inputs, the missing-name
        /// warning and the skipped value check.
        /// </summary>
        public bool isTier() => this._artVermoegenswert == eArtVermoegenswert.Hund || this._artVermoegenswert == eArtVermoegenswert.Pferd;

        /// <summary>
        /// The four vehicle kinds. Together with isTier this splits kinds into animals, vehicles
        /// and other assets, including undefiniert.
        /// </summary>
        public bool isFahrzeug() => this._artVermoegenswert == eArtVermoegenswert.KFZ || this._artVermoegenswert == eArtVermoegenswert.Wasserfahrzeug
            || this._artVermoegenswert == eArtVermoegenswert.Luftfahrzeug || this._artVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug;

        /// <summary>
        /// A vehicle that belongs to the client or the partner (not to someone else).
        /// </summary>
        public bool isFahrzeugImEigentum() => isFahrzeug() && (this._zuordnung == eZuordnung.Kunde || this._zuordnung == eZuordnung.Partner || this._zuordnung == eZuordnung.Beide);

        /// <summary>
        /// The input errors of an active asset.
        /// </summary>
        public List<SidebarItemFehler> CheckVermoegenswert()
        {
            // Returns a new list on each call; an inactive asset gives an empty list without any
            // check.
            List<SidebarItemFehler> fehler = new List<SidebarItemFehler>();
            if (!this._aktiv)
                return fehler;
            // Example: an active Hund without Rufname and with ListenHund still null yields one
            // warning and one error, and no value warning. An undefiniert kind without a value
            // yields an error and a warning, since undefiniert is not an animal.
            if (this._artVermoegenswert == eArtVermoegenswert.undefiniert)
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Fehler, Text = "Es ist noch keine Art für einen Vermögenswert erfasst.", ObjectFP24ID = this._fP24ID });
            if (isTier() && string.IsNullOrEmpty(this._rufname))
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Warnung, Text = "Es ist noch kein Rufname für ein Tier erfasst.", ObjectFP24ID = this._fP24ID });
            if (this._artVermoegenswert == eArtVermoegenswert.Hund && this._listenHund == null)
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Fehler, Text = "Es ist nicht erfasst, ob der Hund ein Listenhund ist.", ObjectFP24ID = this._fP24ID });
            if (!isTier() && this._betrag == null)
                fehler.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Warnung, Text = "Es ist noch kein Wert für einen Vermögenswert erfasst.", ObjectFP24ID = this._fP24ID });
            return fehler;
        }

        private void UpdateErgebnisse()
        {
            // Reads the current result object. If Ergebnisse was set to null, the refresh is
            // skipped, and so is the share check below.
            VermoegenswertErgebnis e = this._ergebnisse;
            if (e == null)
                return;
            e.isKFZ = this._artVermoegenswert == eArtVermoegenswert.KFZ;
            e.isLuftfahrzeug = this._artVermoegenswert == eArtVermoegenswert.Luftfahrzeug;
            e.isWasserfahrzeug = this._artVermoegenswert == eArtVermoegenswert.Wasserfahrzeug;
            e.isSonstigesLandfahrzeug = this._artVermoegenswert == eArtVermoegenswert.SonstigesLandfahrzeug;
            e.isTier = isTier();
            // True for every kind that is neither animal nor vehicle, including undefiniert.
            e.isVermoegenswert = !isTier() && !isFahrzeug();
            e.ZeigeEingabenTier = isTier() ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeEingabenHund = this._artVermoegenswert == eArtVermoegenswert.Hund ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeEingabenPferd = this._artVermoegenswert == eArtVermoegenswert.Pferd ? eVisibility.Visible : eVisibility.Collapsed;
            // Value input and animal inputs are exclusive: an animal shows its own inputs and
            // hides the value, and every other kind does the reverse.
            e.ZeigeEingabenWert = isTier() ? eVisibility.Collapsed : eVisibility.Visible;
            // The liability question is shown for animals and vehicles. The replacement-value line
            // below is hidden only for animals, so vehicles and other assets show it.
            e.ZeigeFrageHaftpflicht = isTier() || isFahrzeug() ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeWiederbeschaffungswertAbgesichert = isTier() ? eVisibility.Collapsed : eVisibility.Visible;
            // No projection is computed here: the forecast value is simply the entered value, or 0
            // when none is entered.
            e.WertHochrechnung = this._betrag ?? 0;
            // Runs after every input change, not only after share changes. For example, shares of
            // 50, 30, 0 and 10 add up to 90, so any later edit, even of Rufname, sets ChangeItFix
            // and raises onChangeValue again. The comparison is exact, so only a sum of precisely
            // 100 passes.
            if (this._anteil_Nominalkapital_Prozent + this._anteil_Produktivkapital_Prozent + this._anteil_Rohstoffe_Prozent + this._anteil_intrinsische_Werte_Prozent != 100)
            {
                ChangeItFix = true;
                onChangeValue?.Invoke();
            }
        }

        /// <summary>
        /// Returns a copy with its own result and its own Haftpflichtversicherung object carrying
        /// the same Vorhanden and VertragsFP24ID. Value fields, strings and FP24ID stay equal to
        /// the source's.
        /// </summary>
        public VermoegensWert DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            VermoegensWert output = (VermoegensWert)this.MemberwiseClone();
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // A null Haftpflichtversicherung stays null in the copy, because MemberwiseClone
            // already copied the null reference.
            if (this.Haftpflichtversicherung != null)
                output.Haftpflichtversicherung = new FinanzAnalyseNormHaftplichtAngaben() { Vorhanden = this.Haftpflichtversicherung.Vorhanden, VertragsFP24ID = this.Haftpflichtversicherung.VertragsFP24ID };
            // Dropping the subscribers keeps handlers attached to the source from being called
            // when the copy's shares are off.
            output.onChangeValue = null;
            return output;
        }

        /// <summary>
        /// Betrag der Ersatzinvestition (z. B. für ein Fahrzeug), wenn eine notwendig ist.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double Zielkapital { get; set; }

        /// <summary>
        /// Zeitpunkt der Ersatzinvestition.
        /// </summary>
        [XMLParser(0, 1, "")]
        public DateTime ZielZeitpunkt { get; set; }

        /// <summary>
        /// Eigentumsverhältnis des Vermögenswerts (z. B. Eigentum oder Leasing bei Fahrzeugen).
        /// </summary>
        [XMLParser(0, 1, "")]
        public eEigentumsverhaeltnis Eigentumsverhaeltnis { get; set; }

        /// <summary>
        /// Ob für den Vermögenswert (Fahrzeug, Tier …) eine Haftpflichtversicherung besteht und
        /// welcher Vertrag sie trägt.
        /// </summary>
        [XMLParser(0, 1, "")]
        public FinanzAnalyseNormHaftplichtAngaben Haftpflichtversicherung { get; set; } = new FinanzAnalyseNormHaftplichtAngaben();

        /// <summary>
        /// Whether v is the same asset: same FP24ID, or else the same kind and the same description.
        /// </summary>
        public bool IsUpdate(VermoegensWert v)
        {
            // Example: the same FP24ID matches at once. With different IDs, two KFZ with the same
            // non-empty description still match, while two with empty descriptions never do.
            if (v == null)
                return false;
            // An empty own FP24ID never matches by ID and falls through to the
            // kind-and-description test.
            if (!string.IsNullOrEmpty(FP24ID) && FP24ID == v.FP24ID)
                return true;
            return ArtVermoegenswert == v.ArtVermoegenswert && !string.IsNullOrEmpty(Beschreibung) && Beschreibung == v.Beschreibung;
        }
    }
}

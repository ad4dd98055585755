/*
 * Holds a property or accident insurance contract in the third-party data model and converts it to
 * and from the core SonstigeVersicherung of a Fall. ConvertToKern first transfers the shared
 * contract fields. When overwriteAllFields is true it then writes the category, holder, marking,
 * benefit blocks, payment fields, insured risks and the linked vehicle, and the insured persons
 * are transferred in either case. ConvertFromKern runs the general import in
 * ConvertFromKernAllgemein and returns null if that fails. Otherwise it fills the
 * category-specific benefit blocks and rebuilds the risk list from the core risks that resolve to
 * objects of the Fall. InitializeFahrzeug has to run before ConvertToKern, because the vehicle
 * step only works from the vehicle it resolves. IsUpdate decides whether a core contract is the
 * same contract, using its IDs and contract number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Enthält relevante Daten einer Sachversicherung.
    /// </summary>
    public sealed class Sachversicherung3P_VI : Versicherung3P_VI, ISonstigeVersicherung3P_VI, IVertrag3P_VI, IConvertibleToKernWithAll<SonstigeVersicherung>, IConvertibleFromKernWithAll<SonstigeVersicherung, Sachversicherung3P_VI>
    {
        #region Durch Programmbenutzer administrierbare relevante Daten

        /// <summary>
        /// Null means no category is set. ConvertToKern passes it, together with the core's current
        /// category, to Sachversicherung3pConverter.ToVersicherungssparte. ConvertFromKern always
        /// overwrites it from the core when all fields are overwritten.
        /// </summary>
        private eSachversicherung3P_VI? versicherungssparte;

        /// <summary>
        /// Bestimmt die Art des Vertrags.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die Art der Sachversicherung.", DatenTyp = "eSachversicherung3P_VI (nullbar)")]
        public eSachversicherung3P_VI? Versicherungssparte
        {
            get { return versicherungssparte; }
            set { versicherungssparte = value; }
        }

        /// <summary>
        /// Transferred in both directions through the static Fall_3PHelper.SetGet. ToString
        /// includes it only when it is neither null nor empty.
        /// </summary>
        private string gesellschaft;

        /// <summary>
        /// Bestimmt die Vertragsgesellschaft.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesellschaft", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die Versicherungsgesellschaft.", DatenTyp = "String")]
        public string Gesellschaft
        {
            get { return gesellschaft; }
            set { gesellschaft = value; }
        }

        /// <summary>
        /// Contribution growth as a percentage. It is written to and read from
        /// sv.Einzahlung.Dynamik through the helper instance's SetGet, not the static one.
        /// </summary>
        private double? dynamik;

        /// <summary>
        /// Die optionale Beitragsdynamik in Prozent.
        /// </summary>
        [Fall3PProp(NameGUI = "Dynamik", Kommentar = "Die Dynamik.", DatenTyp = "Double (nullbar)", DatenTypErfassungsstecke = eValueType.Prozent, UseForComparisonMIRINIA = false)]
        public double? Dynamik
        {
            get { return dynamik; }
            set { dynamik = value; }
        }
        /// <summary>
        /// Mapped to and from the core sv.Kennzeichnung by VertragsKennzeichnung3pConverter, but
        /// only when overwriteAllFields is set.
        /// </summary>
        private eVertragsKennzeichnung3P_VI? vertragssKennzeichnung;

        /// <summary>
        /// Die optionale Vertragskennzeichnung.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragskennzeichnung", Kommentar = "Die Vertragskennzeichnung.", DatenTyp = "eVertragsKennzeichnung3P_VI", UseForComparisonMIRINIA = false)]
        public eVertragsKennzeichnung3P_VI? Vertragskennzeichnung
        {
            get { return vertragssKennzeichnung; }
            set { vertragssKennzeichnung = value; }
        }

        /// <summary>
        /// When all fields are overwritten, ConvertFromKernAllgemein replaces this with a new empty
        /// list before the base helper fills it from the core's insured persons.
        /// </summary>
        private List<ePerson3P_VI> versichertePersonen;

        /// <summary>
        /// Liste der versicherten(n) Personen.
        /// </summary>
        [Fall3PProp(NameGUI = "Versicherte Person(en)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die versicherte(n) Person(en).", DatenTyp = "Liste von ePerson3P", DatenTypErfassungsstecke = eValueType.List)]
        public List<ePerson3P_VI> VersichertePersonen
        {
            get { return versichertePersonen; }
            set { versichertePersonen = value; }
        }

        /// <summary>
        /// May be null, in which case AddRisk adds nothing. ConvertFromKern creates a new list only
        /// when the core contract has a VersichertesRisiko block. Otherwise AddValues returns early
        /// and the previous list stays.
        /// </summary>
        private List<VersichertesRisiko3P_VI> versicherteRisiken;

        /// <summary>
        /// Liste der versicherten Risiken (KFZs, Immobilien, ...)
        /// </summary>
        [Fall3PProp(NameGUI = "versicherten Risiken", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Liste der versicherten Risiken (KFZs, Immobilien, ...)", DatenTyp = "Liste von VersichertesRisiko3P", DatenTypErfassungsstecke = eValueType.List)]
        public List<VersichertesRisiko3P_VI> VersicherteRisiken
        {
            get { return versicherteRisiken; }
            set { versicherteRisiken = value; }
        }


        /// <summary>
        /// Converted to and from the core sv.Zuordnung by Person3pConverter when overwriteAllFields
        /// is set.
        /// </summary>
        private ePerson3P_VI? versicherungsnehmer;

        /// <summary>
        /// Bestimmt den Beitragszahler.
        /// </summary>
        [Fall3PProp(NameGUI = "Versicherungsnehmer", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Der Versicherungsnehmer.", DatenTyp = "ePerson3P_VI (nullbar)")]
        public ePerson3P_VI? Versicherungsnehmer
        {
            get { return versicherungsnehmer; }
            set { versicherungsnehmer = value; }
        }

        /// <summary>
        /// Exported only when non-null. It is imported only when the core category passes
        /// isHaftpflicht and the core liability block exists.
        /// </summary>
        private LeistungenHaftpflicht3P_VI leistungenHaftpflicht;

        /// <summary>
        /// Die Leistungen einer Haftpflichtversicherung.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Haftpflichtversicherungen.", DatenTyp = "LeistungenHaftpflicht3P")]
        public LeistungenHaftpflicht3P_VI LeistungenHaftpflicht
        {
            get { return leistungenHaftpflicht; }
            set { leistungenHaftpflicht = value; }
        }

        /// <summary>
        /// Imported only for the core category Hausrat with an existing core block. It is exported
        /// whenever it is non-null.
        /// </summary>
        private LeistungenHausrat3P_VI leistungenHausrat;

        /// <summary>
        /// Die Leistungen einer Hausratversicherung.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Hausratversicherungen.", DatenTyp = "LeistungenHausrat3P")]
        public LeistungenHausrat3P_VI LeistungenHausrat
        {
            get { return leistungenHausrat; }
            set { leistungenHausrat = value; }
        }

        /// <summary>
        /// Imported for the accident category with an existing core block. For a multi-risk policy
        /// it is created and converted even when the core accident block is null.
        /// </summary>
        private LeistungenUnfall3P_VI leistungenUnfall;

        /// <summary>
        /// Die Leistungen einer Unfallversicherung.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Unfallversicherungen.", DatenTyp = "LeistungenUnfall3P")]
        public LeistungenUnfall3P_VI LeistungenUnfall
        {
            get { return leistungenUnfall; }
            set { leistungenUnfall = value; }
        }

        /// <summary>
        /// Imported only for the core category Wohngebaeudeversicherung with an existing core
        /// block.
        /// </summary>
        private LeistungenWohngebaeude3P_VI leistungenWohngebaeude;

        /// <summary>
        /// Die Leistungen einer Wohngebäudeversicherung.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Wohngebäudeversicherungen.", DatenTyp = "LeistungenWohngebaeude3P")]
        public LeistungenWohngebaeude3P_VI LeistungenWohngebaeude
        {
            get { return leistungenWohngebaeude; }
            set { leistungenWohngebaeude = value; }
        }

        /// <summary>
        /// Imported only for the core category Rechtsschutzversicherung with an existing core
        /// block.
        /// </summary>
        private LeistungenRechtsschutz3P_VI leistungenRechtsschutz;

        /// <summary>
        /// Die Leistungen einer Rechtsschutzversicherung.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Rechtsschutzversicherungen.", DatenTyp = "LeistungenRechtsschutz3P")]
        public LeistungenRechtsschutz3P_VI LeistungenRechtsschutz
        {
            get { return leistungenRechtsschutz; }
            set { leistungenRechtsschutz = value; }
        }

        /// <summary>
        /// Key that InitializeFahrzeug matches against the GUIDs of the loaded vehicles. A null
        /// value makes it clear Fahrzeug instead.
        /// </summary>
        private string fahrzeugGUID;

        /// <summary>
        /// Die ID des versicherten Fahrzeugs.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string FahrzeugGUID
        {
            get { return fahrzeugGUID; }
            set { fahrzeugGUID = value; }
        }

        /// <summary>
        /// Resolved vehicle. It stays null until InitializeFahrzeug finds exactly one match, and
        /// ConvertValueToKern does nothing while it, or its Vermoegenswert, is null.
        /// </summary>
        private Fahrzeug3P_VI fahrzeug;

        /// <summary>
        /// Ein einziges bekanntes Fahrzeug.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "Fahrzeug3P_VI", UseForComparisonMIRINIA = false)]
        private Fahrzeug3P_VI Fahrzeug
        {
            get { return fahrzeug; }
            set { fahrzeug = value; }
        }

        #endregion

        #region Konstruktoren/Destruktoren der Datei Sachversicherung3P.cs

        /// <summary>
        /// Sets no fields of its own. The lists and benefit blocks are created only by
        /// ConvertFromKern or by callers.
        /// </summary>
        public Sachversicherung3P_VI() : base()
        {
        }

        #endregion

        #region Member-Methoden der Datei Sachversicherung3P.cs

        /// <summary>
        /// Ordnet die ID dem geladenen Fahrzeug zu.
        /// </summary>
        /// <param name="fahrzeuge">zugeordnetes Fahrzeug.</param>
        public void InitializeFahrzeug(List<Fahrzeug3P_VI> fahrzeuge)
        {
            // Gibt es keine Fahrzeug-ID gibt es auch nichts zu tun.

            if (FahrzeugGUID == null)
            {
                // Clearing the field stops a vehicle resolved earlier from outliving a removed ID,
                // so the vehicle-to-asset step in ConvertToKern is skipped.
                Fahrzeug = null; // Sicherheit!
                return;
            }

            // Aufgrund der Programmverantwortung existiert das Fahrzeug sicher. Jedoch die beste Programmierung ist partielles Fehlschlagen. Drum:

            IEnumerable<Fahrzeug3P_VI> found = fahrzeuge.Where(FindFahrzeug);

            // Wenn nicht gefunden wird das mit einer Ausnahme gemeldet:

            if (found == null || found.Count() < 1) throw new Exception("Unbekannte Fahrzeug-ID: " + FahrzeugGUID + ".");

            // Where is evaluated lazily, so each Count() scans the list again through
            // FindFahrzeug. If two vehicles share the GUID the method throws instead of choosing
            // one, and with exactly one match Single() takes it.
            if (found.Count() > 1) throw new Exception("Fahrzeug-ID ist mehrdeutig: " + FahrzeugGUID + ".");

            // ansonsten das Ergebnis übernehmen:

            Fahrzeug = found.Single();
        }

        /// <summary>
        /// Stellt fest, ob das übergebene Element aus dem GARVITIA-System anhand von IDs mit diesem übereinstimmt.
        /// </summary>
        /// <param name="sv">Die zu vergleichende Versicherung.</param>
        /// <returns>true, wenn es sich um denselben Vertrag handelt.</returns>
        public bool IsUpdate(SonstigeVersicherung sv)
        {
            // Only core contracts that report themselves as property or accident insurance can
            // match. A null argument, or any other kind of contract, gives false.
            if (sv == null || !(sv.IsSachversicherung() || sv.IsUnfallversicherung()))
            {
                return false;
            }

            // Equal FP24IDs on both sides decide the match. If they differ or one is empty, the
            // check continues with the external ID instead of rejecting.
            if (!String.IsNullOrEmpty(this.FP24ID))
            {
                if (!String.IsNullOrEmpty(sv.FP24ID))
                {
                    if (this.FP24ID == sv.FP24ID)
                    {
                        return true;
                    }
                }
            }

            // Unlike the FP24ID step, once both external IDs are present their comparison is
            // final. Differing external IDs return false even if the contract numbers agree.
            if (!String.IsNullOrEmpty(this.ExternalID))
            {
                if (!String.IsNullOrEmpty(sv.ExternalID))
                {
                    return this.ExternalID == sv.ExternalID;
                }
            }

            if (!String.IsNullOrEmpty(this.Vertragsnummer))
            {
                if (!String.IsNullOrEmpty(sv.Vertragsnummer))
                {
                    // Contract numbers that may be pseudonymised are never compared, so such
                    // contracts can only match by ID.
                    if (!StringHelper.CouldBePseudonymisedVertragsnummer(this.Vertragsnummer))
                    {
                        // The category this contract maps to, given the core's current category,
                        // must equal that core category. This way the same number under another
                        // line of insurance does not count as the same contract.
                        if (Sachversicherung3pConverter.ToVersicherungssparte(this.Versicherungssparte, sv.Versicherungssparte) == sv.Versicherungssparte)
                        {
                            if (this.Vertragsnummer == sv.Vertragsnummer)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            // No ID and no contract number rule matched.
            return false;
        }
        #endregion

        #region Member-Methoden der Datei Sachversicherung3P_Add.cs

        public override string ToString()
        {
            // Example: number "A1", company "X" and a category text T give "A1 X T". A
            // whitespace-only number is dropped, while the company is dropped only when it is null
            // or empty.
            string vnr = String.IsNullOrWhiteSpace(this.Vertragsnummer) ? "" : this.Vertragsnummer + " ";
            string ges = !String.IsNullOrEmpty(this.Gesellschaft) ? this.Gesellschaft + " " : "";
            var typ = Sachversicherung3pConverter.GetString(Versicherungssparte);
            return vnr + ges + typ;
        }
        #endregion

        #region Member-Methoden der Datei Sachversicherung3P_Convert.cs

        /// <summary>
        /// Fügt die versicherten Risiken hinzu, sofern sie vollständig bestimmt sind.
        /// </summary>
        /// <param name="riskList">Risikoliste. Besitzt den Wert null wenn unbekannt.</param>
        /// <param name="Risk">Neues versichertes Risiko.</param>
        /// <param name="rD">Der Fall.</param>
        private static void AddRisk(List<VersichertesRisiko3P_VI> riskList, VersichertesRisiko Risk, Fall rD)
        {
            // Wurde eine leere Liste übergeben, gibt es nichts zu tun:
            if (riskList == null) return;

            // Each non-null entry produces exactly one new active core entry. The entries are
            // appended to Risk.Objekte without looking for existing ones, so repeated calls append
            // again.
            foreach (var kdRisk in riskList)
            {
                // Ist das Element der Risikoliste gesetzt, so wird es weiter verarbeitet:
                if (kdRisk != null)
                {
                    // Neues VersichertesRisiko bestimmen:
                    var nRisk = new VersicherteRisikoEintrag() { Aktiv = true };

                    // Anhand der ObjectFP24ID das Objekt abfragen:

                    var immo = rD.Immobilien.Liste.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID || x.FP24ID == kdRisk.FP24ID);
                    // Each lookup accepts a match on either the entry's ObjectFP24ID or its own
                    // FP24ID, searched in the properties, the assets and the flats of the Fall.
                    var vv = rD.Vermoegenswerte.Liste.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID || x.FP24ID == kdRisk.FP24ID);

                    List<Wohnung> lstWohnungen = new List<Wohnung>();
                    // The flats of all properties are gathered into one list, so a flat can be
                    // found without knowing which property it belongs to.
                    rD.Immobilien.Liste.ForEach(i => lstWohnungen.AddRange(i.Wohnungen));
                    var wohn = lstWohnungen.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID || x.FP24ID == kdRisk.FP24ID);

                    // Marks that a flat rule has settled the object ID. While it stays false, the
                    // fallback below replaces any ID chosen by the property, asset or flat
                    // branches.
                    var trovato = false;

                    // Sonderfall bearbeiten, daß Immobilien-Risko verfügbar ist:

                    // es ist aber auch eine Wohnung als Risiko plausibilisiert:
                    if (wohn != null && kdRisk.VersichertesRisiko == eVersichertesRisiko3P_VI.Wohnung)
                    {
                        // Nur eine Wohnung, die zu einer Immobilie gehört, wird direkt zugeordnet:
                        if (rD.Immobilien.Liste.FirstOrDefault(x => x.Wohnungen.Any(y => y.FP24ID == kdRisk.ObjectFP24ID || y.FP24ID == kdRisk.FP24ID)) != null)
                        {
                            // The entry's own FP24ID is the default. Its ObjectFP24ID replaces it
                            // when that is not blank.
                            nRisk.ObjectFP24ID = kdRisk.FP24ID;

                            {
                                if (!String.IsNullOrWhiteSpace(kdRisk.ObjectFP24ID))
                                {
                                    nRisk.ObjectFP24ID = kdRisk.ObjectFP24ID;
                                }
                            }

                            trovato = true;
                        }
                    }

                    else if (immo != null && kdRisk.VersichertesRisiko == eVersichertesRisiko3P_VI.Wohnung)
                    {
                        // A flat risk whose ID matched a whole property is pinned to that
                        // property's first flat. A property without flats leaves trovato false.
                        Wohnung w = immo.Wohnungen.FirstOrDefault();

                        if (w != null)
                        {
                            trovato = true;
                            nRisk.ObjectFP24ID = w.FP24ID;
                        }
                    }
                    else if (immo != null)
                    {
                        // Other risk types take the ID of the first match in this order: property,
                        // then asset, then flat.
                        nRisk.ObjectFP24ID = immo.FP24ID;
                    }
                    else if (vv != null)
                    {
                        nRisk.ObjectFP24ID = vv.FP24ID;
                    }
                    else if (wohn != null)
                    {
                        nRisk.ObjectFP24ID = wohn.FP24ID;
                    }

                    // Umwandeln der Versicherten Risikotypen.
                    nRisk.VersichertesRisiko = VersichertesRisiko3pConverter.ToKern(kdRisk.VersichertesRisiko, eVersichertesRisiko.KFZ);

                    // Fallback, applied after the risk type was mapped with
                    // eVersichertesRisiko.KFZ as the converter's second argument. Example: FP24ID
                    // "r1" with ObjectFP24ID "o1" yields "o1", and with a blank ObjectFP24ID it
                    // yields "r1".
                    if (!trovato)
                    {
                        nRisk.ObjectFP24ID = kdRisk.FP24ID;

                        {
                            if (!String.IsNullOrWhiteSpace(kdRisk.ObjectFP24ID))
                            {
                                nRisk.ObjectFP24ID = kdRisk.ObjectFP24ID;
                            }
                        }
                    }
                    // Hinzufügen des neuen Werts in die Kern-Liste.

                    Risk.Objekte.Add(nRisk);
                }
            }
        }

        /// <summary>
        /// Bestimmt die versicherten Vermoegenswerte des Vertrags.
        /// </summary>
        /// <param name="riskList">Vermögenswertliste. Besitzt den Wert null wenn nicht gesetzt.</param>
        /// <param name="Risk">Versichertes Risiko des Kern-Vertrags.</param>
        /// <param name="rD">Der Fall.</param>
        private static void AddValues(List<VersichertesRisiko3P_VI> riskList, VersichertesRisiko Risk, Fall rD)
        {
            // Wurde eine leere Liste übergeben, gibt es nichts zu tun:
            if (riskList == null || Risk == null || rD == null) return;

            // Iterates the core entries in Risk.Objekte, not riskList. The riskList only receives
            // the converted results.
            foreach (var kdRisk in Risk.Objekte)
            {
                // Ist das Element der Risikoliste gesetzt, so wird es weiter verarbeitet:
                if (kdRisk != null)
                {
                    // Inactive core entries are skipped and do not appear in the imported list.
                    if (kdRisk.Aktiv)
                    {
                        // Neues VersichertesRisiko bestimmen:
                        bool Add = false;

                        // je nach Typ des Risikos:
                        var nRisk = new VersichertesRisiko3P_VI() { FP24ID = kdRisk.ObjectFP24ID, VersichertesRisiko = VersichertesRisiko3pConverter.FromKern(kdRisk.VersichertesRisiko) };

                        // Building-type risks (house and land, property, oil tank, renovation,
                        // photovoltaics) are looked up only among the properties, by ObjectFP24ID
                        // alone.
                        if (kdRisk.VersichertesRisiko == eVersichertesRisiko.HausUndGrund || kdRisk.VersichertesRisiko == eVersichertesRisiko.Immobilie || kdRisk.VersichertesRisiko == eVersichertesRisiko.Oeltank || kdRisk.VersichertesRisiko == eVersichertesRisiko.BauSanierung || kdRisk.VersichertesRisiko == eVersichertesRisiko.Photovoltaikanlage)
                        {
                            Immobilie v = rD.Immobilien.Liste.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID);

                            if (v != null)
                            {
                                Add = true;
                                nRisk.ObjectFP24ID = v.FP24ID;
                            }
                        }
                        else if (kdRisk.VersichertesRisiko == default(eVersichertesRisiko) || kdRisk.VersichertesRisiko == eVersichertesRisiko.Luftfahrzeug || kdRisk.VersichertesRisiko == eVersichertesRisiko.Wasserfahrzeug || kdRisk.VersichertesRisiko == eVersichertesRisiko.SonstigesLandfahrzeug || kdRisk.VersichertesRisiko == eVersichertesRisiko.Hund || kdRisk.VersichertesRisiko == eVersichertesRisiko.BesondereTaetigkeit || kdRisk.VersichertesRisiko == eVersichertesRisiko.Pferd)
                        {
                            // The enum's default value and the vehicle, animal and activity types
                            // are looked up only among the assets of the Fall.
                            VermoegensWert v = rD.Vermoegenswerte.Liste.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID);

                            if (v != null)
                            {
                                Add = true;
                                nRisk.ObjectFP24ID = v.FP24ID;
                            }
                        }
                        else if (kdRisk.VersichertesRisiko == eVersichertesRisiko.Wohnung)
                        {
                            // Ergebnisse bestimmen:
                            List<Wohnung> lstWohnungen = new List<Wohnung>();
                            // Flat risks search the flats of every property, because the core
                            // entry does not name the property.
                            rD.Immobilien.Liste.ForEach(i => lstWohnungen.AddRange(i.Wohnungen));

                            var w = lstWohnungen.FirstOrDefault(x => x.FP24ID == kdRisk.ObjectFP24ID);

                            if (w != null)
                            {
                                Add = true;
                                nRisk.ObjectFP24ID = w.FP24ID;
                            }
                        }

                        // Entries whose object cannot be found in the Fall are dropped, so the
                        // imported list can be shorter than the core list.
                        if (Add)
                        {
                            {
                                // Stores the core ObjectFP24ID, which equals the ID of the object
                                // found above.
                                nRisk.ObjectFP24ID = kdRisk.ObjectFP24ID;
                            }

                            // Neuen Eintrag hinzufügen:
                            riskList.Add(nRisk);
                        }
                    }
                }
            }
        }

        #region Konvertierung in und aus Kern

        /// <summary>
        /// Konvertiert dieses Objekt in eine <see cref="SonstigeVersicherung"/>.
        /// </summary>
        /// <param name="sv">Die Versicherung, in die dieses Objekt konvertiert werden soll.</param>
        /// <param name="helper">Hilfsobjekt für die Konvertierung.</param>
        /// <param name="fall">Der Fall.</param>
        /// <param name="overwriteAllFields">Wenn true, sollen alle Felder überschrieben werden, sonst nur die nullable-Felder</param>
        public void ConvertToKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true)
        {
            // If the core contract, helper or case is missing, nothing is changed at all, not even
            // the shared fields.
            if (sv == null || helper == null || fall == null)
            {
                return;
            }

            // The shared contract fields are converted first through the three-argument overload.
            // The steps below only add to that result.
            this.ConvertToKern(sv, helper, overwriteAllFields);


            // Without overwriteAllFields, only the insured persons at the end are transferred
            // after the shared fields.
            if (overwriteAllFields)
            {
                // Each converter receives the core's current value alongside this object's value.
                sv.Versicherungssparte = Sachversicherung3pConverter.ToVersicherungssparte(this.Versicherungssparte, sv.Versicherungssparte);
                sv.Zuordnung = Person3pConverter.ToZuordnung(this.Versicherungsnehmer, sv.Zuordnung);
                sv.Kennzeichnung = VertragsKennzeichnung3pConverter.ToVertragskennzeichnungTyp(this.Vertragskennzeichnung, sv.Kennzeichnung);

                // Null benefit blocks are skipped, which leaves the matching core blocks
                // untouched.
                this.LeistungenHaftpflicht?.ConvertToKern(sv.Leistungen.Haftpflicht, helper);
                this.LeistungenHausrat?.ConvertToKern(sv.Leistungen.Hausrat, helper);
                this.LeistungenRechtsschutz?.ConvertToKern(sv.Leistungen.Rechtsschutz, helper);
                this.LeistungenUnfall?.ConvertToKern(sv.Leistungen.Unfall, helper);
                this.LeistungenWohngebaeude?.ConvertToKern(sv.Leistungen.Wohngebaeude, helper);

                // Mindestens eine Eigenschaft ist vorhanden:
                Fall_3PHelper.SetGet(this.Gesellschaft, sv.Gesellschaft, s => this.Gesellschaft = s, eg => sv.Gesellschaft = eg, eDirection.toKern);
                // Dynamics and premium go through the helper instance and the other fields through
                // the static SetGet. eDirection.toKern selects writing into the core contract.
                helper.SetGet(this.Dynamik, sv.Einzahlung.Dynamik, d => this.Dynamik = d, er => sv.Einzahlung.Dynamik = er, eDirection.toKern);
                helper.SetGet(this.Beitrag, sv.Einzahlung.Betrag, d => this.Beitrag = d, er => sv.Einzahlung.Betrag = er, eDirection.toKern);
                Fall_3PHelper.SetGet(this.Versicherungsbeginn, sv.Einzahlung.BeginnZeitpunkt, d => this.Versicherungsbeginn = d, er => sv.Einzahlung.BeginnZeitpunkt = er, eDirection.toKern);
                Fall_3PHelper.SetGet(this.Versicherungsablauf, sv.Einzahlung.EndZeitpunkt, d => this.Versicherungsablauf = d, er => sv.Einzahlung.EndZeitpunkt = er, eDirection.toKern);
                // Risks are appended before the vehicle step, which then calls
                // UpdateVersicherteRisiken on the core contract.
                AddRisk(this.VersicherteRisiken, sv.Leistungen.VersichertesRisiko, fall);
                // Vermoegenswert:
                this.ConvertValueToKern(sv, helper, fall);
            }

            // Versicherte Personen <=> Person vorhanden?
            Versicherung3P_VI.ConvertToKern(this.VersichertePersonen, sv.Leistungen.VersichertePersonen, fall);
        }

        /// <summary>
        /// Versicherungs-Werte und Felder konvertieren.
        /// </summary>
        /// <param name="sv">Die Versicherung, der das Fahrzeug zugeordnet wird.</param>
        private void ConvertValueToKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall rD)
        {
            // With no resolved vehicle, or a vehicle without asset data, there is nothing to add.
            // This requires InitializeFahrzeug to have run beforehand.
            if (Fahrzeug?.Vermoegenswert == null)
            {
                return;
            }

            // 1.) Fahrzeug auf Kern-Objekt umrechnen für Vermögensanalyse:
            var Vermoegenswert = new VermoegensWert();

            // Bei versicherten Vermögenswerten soll die Haftpflicht NICHT ersetzt werden.
            // Als Sonderfall immer Haftpflicht = True und Versicherungs-Id muss zugeordnet werden.

            // Daten Vermögenswert anlegen
            Fahrzeug.Vermoegenswert.ConvertToKern(Vermoegenswert, helper);

            // The newly built asset is always marked as liability-insured, linked to this contract
            // through its FP24ID.
            Vermoegenswert.Haftpflichtversicherung = new FinanzAnalyseNormHaftplichtAngaben()
            {
                Vorhanden = eJaNeinUnbekannt.Ja,
                VertragsFP24ID = sv.FP24ID
            };

            // 2. Vermoegenswert setzen oder ersetzen

            if (rD.Vermoegenswerte == null)
            {
                // Without an asset list on the Fall, the built asset is discarded and the core
                // risk links are not updated.
                return;
            }

            // FindValue compares each asset through Fahrzeug.EqualsTo. An equal existing asset is
            // kept as it is and the newly built one is not added.
            var Result = rD.Vermoegenswerte.Liste.FirstOrDefault(FindValue);

            if (Result == null)
            {
                // Only when no equal asset exists does the new asset, with its liability marking,
                // enter the Fall.
                rD.Vermoegenswerte.AddItem(Vermoegenswert);
            }
            else
            {
                Vermoegenswert = Result;
            }

            // Refreshes the core risk list from the Fall after the asset list may have grown. Only
            // then is the vehicle's entry set by the FP24ID of the vehicle's asset data, with true
            // as the second argument.
            sv.UpdateVersicherteRisiken(rD);

            sv.Leistungen.VersichertesRisiko.SetzeObjektByFP24ID(Fahrzeug.Vermoegenswert.FP24ID, true);
        }

        /// <summary>
        /// Konvertiert eine <see cref="SonstigeVersicherung"/> in dieses Objekt.
        /// </summary>
        /// <param name="sv">Die Versicherung, die in dieses Objekt konvertiert werden soll.</param>
        /// <param name="helper">Hilfsobjekt für die Konvertierung.</param>
        /// <param name="fall">Der Fall.</param>
        /// <param name="overwriteAllFields">Wenn true, sollen alle Felder überschrieben werden, sonst nur die nullable-Felder</param>
        public Sachversicherung3P_VI ConvertFromKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true)
        {
            // The general part imports the shared fields, marking, holder, persons, company and
            // dynamics. A null result from it aborts the whole import.
            if (this.ConvertFromKernAllgemein(sv, helper, overwriteAllFields) == null)
            {
                return null;
            }

            if (overwriteAllFields)
            {
                // When all fields are overwritten, the category is always taken from the core. The
                // benefit blocks below are replaced only under their own conditions.
                this.Versicherungssparte = Sachversicherung3pConverter.FromVersicherungssparte(sv.Versicherungssparte);

                if (sv.Leistungen.Haftpflicht != null)
                {
                    // Liability benefits are imported only when the core category passes
                    // isHaftpflicht.
                    if (sv.Versicherungssparte.isHaftpflicht())
                    {
                        this.LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI();
                        this.LeistungenHaftpflicht.ConvertFromKern(sv.Leistungen.Haftpflicht, helper);
                    }
                }

                if (sv.Leistungen.Hausrat != null && (sv.Versicherungssparte == eVersicherungssparte.Hausrat))
                {
                    this.LeistungenHausrat = new LeistungenHausrat3P_VI();
                    this.LeistungenHausrat.ConvertFromKern(sv.Leistungen.Hausrat, helper);
                }

                if (sv.Leistungen.Wohngebaeude != null && (sv.Versicherungssparte == eVersicherungssparte.Wohngebaeudeversicherung))
                {
                    this.LeistungenWohngebaeude = new LeistungenWohngebaeude3P_VI();
                    this.LeistungenWohngebaeude.ConvertFromKern(sv.Leistungen.Wohngebaeude, helper);
                }

                // For a multi-risk policy the accident block is created whatever the core's
                // accident block holds.
                if ((sv.Leistungen.Unfall != null && sv.Versicherungssparte == eVersicherungssparte.Unfallversicherung) || (sv.Versicherungssparte == eVersicherungssparte.MultiRiskPolice))
                {
                    this.LeistungenUnfall = new LeistungenUnfall3P_VI();
                    this.LeistungenUnfall.ConvertFromKern(sv.Leistungen.Unfall, helper);
                }

                if (sv.Leistungen.Rechtsschutz != null && (sv.Versicherungssparte == eVersicherungssparte.Rechtsschutzversicherung))
                {
                    this.LeistungenRechtsschutz = new LeistungenRechtsschutz3P_VI();
                    this.LeistungenRechtsschutz.ConvertFromKern(sv.Leistungen.Rechtsschutz, helper);
                }

                if (sv.Leistungen.VersichertesRisiko != null)
                {
                    // A new list discards the earlier risks before AddValues refills it.
                    this.VersicherteRisiken = new List<VersichertesRisiko3P_VI>();
                }
                // Mindestens eine Eigenschaft ist vorhanden:
                helper.SetGet(this.Beitrag, sv.Einzahlung.Betrag, d => this.Beitrag = d, er => sv.Einzahlung.Betrag = er, eDirection.fromKern);
                // Premium, start and end are read with eDirection.fromKern. Company and dynamics
                // were already read in the general part.
                Fall_3PHelper.SetGet(this.Versicherungsbeginn, sv.Einzahlung.BeginnZeitpunkt, d => this.Versicherungsbeginn = d, er => sv.Einzahlung.BeginnZeitpunkt = er, eDirection.fromKern);
                Fall_3PHelper.SetGet(this.Versicherungsablauf, sv.Einzahlung.EndZeitpunkt, d => this.Versicherungsablauf = d, er => sv.Einzahlung.EndZeitpunkt = er, eDirection.fromKern);
                // Runs last so that it fills the list created above.
                AddValues(this.VersicherteRisiken, sv.Leistungen.VersichertesRisiko, fall);
            }
            return this;
        }

        /// <summary>
        /// The interface version stops after the general part. Category, benefit blocks, premium,
        /// dates and risks are therefore not imported through it.
        /// </summary>
        ISonstigeVersicherung3P_VI ISonstigeVersicherung3P_VI.ConvertFromKern(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields)
        {
            return ConvertFromKernAllgemein(sv, helper, overwriteAllFields);
        }

        private Sachversicherung3P_VI ConvertFromKernAllgemein(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields = true)
        {
            // Calls the three-argument ConvertFromKern overload for the shared fields first. A
            // null result from it stops this method as well.
            if (ConvertFromKern(sv, helper, overwriteAllFields) == null)
            {
                return null;
            }

            if (overwriteAllFields)
            {
                this.Vertragskennzeichnung = VertragsKennzeichnung3pConverter.FromVertragskennzeichnungTyp(sv.Kennzeichnung);
                this.Versicherungsnehmer = Person3pConverter.FromZuordnung(sv.Zuordnung);

                // The person list is recreated empty and filled by the base helper below. That
                // helper is also given a callback that sets the list to null.
                this.VersichertePersonen = new List<ePerson3P_VI>();

                // Mindestens eine Eigenschaft ist vorhanden:
                Fall_3PHelper.SetGet(this.Gesellschaft, sv.Gesellschaft, s => this.Gesellschaft = s, eg => sv.Gesellschaft = eg, eDirection.fromKern);
                helper.SetGet(this.Dynamik, sv.Einzahlung.Dynamik, d => this.Dynamik = d, er => sv.Einzahlung.Dynamik = er, eDirection.fromKern);
            }
            Versicherung3P_VI.ConvertFromKern(this.VersichertePersonen, sv.Leistungen.VersichertePersonen, () => this.VersichertePersonen = null);

            return this;
        }

        private bool FindFahrzeug(Fahrzeug3P_VI fzg)
        {
            // Plain string equality. InitializeFahrzeug returns before filtering when its own GUID
            // is null, so vehicles with a null GUID are never matched here.
            return fzg.FahrzeugGUID == FahrzeugGUID;
        }

        private bool FindValue(VermoegensWert v)
        {
            // Requires Fahrzeug to be set. ConvertValueToKern checks that before it uses this
            // method.
            return Fahrzeug.EqualsTo(v);
        }

        #endregion

        #endregion
    }
}

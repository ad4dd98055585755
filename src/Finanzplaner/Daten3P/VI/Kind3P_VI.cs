#region APIDOC
/// <api mrm="Daten3P.VI.Kind3P_VI">
/// 		<term>
/// 			<para>Kind3P</para>
/// 		</term>
/// 		<description>
/// 			<para>Daten für das 3P-Update 20XX</para>
/// 		</description>
/// </api>
#endregion APIDOC
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Kundenverwaltung;
using System;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.VI
{
	#region V20

    /// <mrmApi>Daten3P.VI.Kind3P_VI</mrmApi>
    public sealed class Kind3P_VI : ListElement3P_VI, IPerson3P_VI, IConvertibleToKern<Kind>, IConvertibleToKern<Kind, Fall_3PHelper>, IConvertibleFromKern<Kind, Kind3P_VI>, IConvertibleFromKern<Kind, Kind3P_VI, Fall_3PHelper>
	{
        // utility
        private string sitID;

        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public String ExternalID { get; set; }
        /// <summary>
        /// EvtatiaID is held as text here, but the Kern side takes a number. ConvertToKern turns it
        /// into an Int32 through Fall_3PHelper.ExtractInt32, and ConvertFromKern writes back the
        /// text form of p.EvtatiaID.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public String EvtatiaID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public String SitID
        {
            // The getter creates a value lazily. It never hands out null or an empty string, and
            // the first read fixes the GUID for later reads.
            get
            {
                // Setting SitID to null or "" does not clear it for good. The next read makes a
                // fresh GUID, so the value differs from any one that was read before.
                if (String.IsNullOrEmpty(sitID))
                {
                    sitID = Guid.NewGuid().ToString();
                }
                return sitID;
            }
            set
            {
                sitID = value;
            }
        }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public String ObrovioID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public String DordeTecID { get; set; }
        /// <summary>
        /// MuMKonsumentenID is paired with p.KonsumentenID in both conversion directions, and it
        /// stays nullable on this side.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "Integer", UseForComparisonMIRINIA = false)]
        public Nullable<Int32> MuMKonsumentenID { get; set; }
        /// <summary>
        /// KindFP24IDFromFall is paired with p.FP24ID, the same Kern field as the inherited FP24ID.
        /// It is handled after FP24ID in both conversions, so any write it makes to the shared
        /// field comes last.
        /// </summary>
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public String KindFP24IDFromFall { get; set; }
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public String Id { get; set; }

        /// <summary>
        /// The MinValue and MaxValue lengths are attribute metadata. The setter here accepts any
        /// string, including null.
        /// </summary>
        [Fall3PProp(NameGUI = "Vorname", MinValue = "0 Zeichen", MaxValue = "100 Zeichen", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten", DatenTyp = "String", Kommentar = "Der Vorname des Kindes.")]
        public String Vorname { get; set; }

        [Fall3PProp(NameGUI = "Nachname", MinValue = "0 Zeichen", MaxValue = "100 Zeichen", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten", DatenTyp = "String", Kommentar = "Der Nachname des Kindes.")]
        public String Nachname { get; set; }

        /// <summary>
        /// The rule that the child must be younger than both parents is only noted in the
        /// attribute. Nothing in this class compares dates.
        /// </summary>
        [Fall3PProp(NameGUI = "Geburtsdatum", MinValue = "(Kind muss jünger als seine beiden Eltern sein)", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten", DatenTyp = "DateTime (nullbar)", Kommentar = "Das Geburtsdatum des Kindes.")]
        public Nullable<DateTime> Geburtsdatum { get; set; }
        [Fall3PProp(NameGUI = "Geschlecht", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Stammdaten", DatenTyp = "eGeschlecht3P_VI (nullbar)", Kommentar = "Das Geschlecht des Kindes.")]
        public Nullable<eGeschlecht3P_VI> Geschlecht { get; set; }

        [Fall3PProp(NameGUI = "Kindergeldnummer", PfadGUI = "Stammdaten / Kinder | 2. Kinder | Steuerdaten / Riesterzulage", DatenTyp = "String", Kommentar = "Die Kindergeldnummer des Kindes.")]
        public String Kindergeldnummer { get; set; }

        /// <summary>
        /// The three states true, false and null are mapped to and from Kern by
        /// Fall_3PHelper.NullableBoolConverter, the same way as AuslandsaufenthaltAusgeschlossen.
        /// </summary>
        [Fall3PProp(NameGUI = "Übt einer der Haushalts\u00ADangehörigen die Jagd aus (inkl. Kinder)?", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung | Jagdausübung", DatenTyp = "Boolean (nullbar)", Kommentar = "Die Information, ob das Kind die Jagd ausübt.", UseForComparisonMIRINIA = false)]
        public Nullable<Boolean> JagdAusuebung { get; set; }

        [Fall3PProp(NameGUI = "Auslandsaufenthalt ausgeschlossen?", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung", DatenTyp = "Boolean (nullbar)", Kommentar = "Gibt an, ob für das Kind ein Auslandsaufenthalt ausgeschlossen ist.")]
        public Nullable<Boolean> AuslandsaufenthaltAusgeschlossen { get; set; }

        #region Krankenversicherung
        /// <summary>
        /// Both conversions hand KV3P_VI the whole Kind instance rather than a nested object, so it
        /// reads and writes the child's own Kern fields.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankenversicherung", PfadGUI = "Stammdaten / Kinder | 2. Kinder", DatenTyp = "KV3P", Kommentar = "Die Daten zur Krankenversicherung des Kindes.")]
        public KV3P_VI Krankenversicherung { get; set; }
        #endregion Krankenversicherung

        #region Finanzanalyse
        /// <summary>
        /// ConvertToKern skips this object when it is null. ConvertFromKern always replaces it with
        /// a new instance, so it is non-null after loading from Kern.
        /// </summary>
        [Fall3PProp(NameGUI = "Besondere ausgeübte Tätigkeiten und Ehrenamt", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung", DatenTyp = "HaftungsrisikoAusTaetigkeitUndEhrenamt3P", Kommentar = "Enthält (u. a.) die Information, ob das Kind ehrenamtlich tätig ist.")]
        public HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI HaftungsrisikoAusTaetigkeitUndEhrenamt { get; set; }
        [Fall3PProp(NameGUI = "Kindergeldempfänger", PfadGUI = "BERATUNG | Finanzanalyse DIN 77230 inkl. individuelle Beratung | 1. Datenerfassung | Haftung", DatenTyp = "ePerson3P_VI", Kommentar = "Kindergeldempfänger")]
        public Nullable<ePerson3P_VI> Kindergeldempfaenger { get; set; }
        #endregion Finanzanalyse

        public override String ToString()
		{
			// String.Format prints null arguments as empty text. A missing Geburtsdatum gives
			// "Nachname, Vorname; geb. am " with nothing after it, and a set date appears in the
			// current culture's short date form because of the "d" specifier.
			return String.Format("{0}, {1}; geb. am {2:d}", this.Nachname, this.Vorname, this.Geburtsdatum);
		}

        /// <summary>
        /// <para>Diese Methode konvertiert this in eine Kern-Instanz.</para>
        /// </summary>
        public void ConvertToKern(Finanzplaner.Kundenverwaltung.Kind p, Fall_3PHelper helper)
        {
            // A null target is ignored without error, and no field of this object is touched. This
            // differs from ConvertFromKern, which returns null in that case.
            if (p == null)
                return;

            // Zuständig für Enumeration-Kombination:
            p.Geschlecht = Finanzplaner.Daten3P.VI.Enums.Geschlecht3pConverter.ToGeschlecht(Geschlecht, p.Geschlecht);

            // The nullable bool is converted into Kern's yes/no/unknown type. The converter also
            // gets p's current value, as with Geschlecht and Kindergeldempfaenger.
            p.JagdAusuebung = Finanzplaner.Daten3P.VI.Konverter.Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(JagdAusuebung, p.JagdAusuebung);
            p.AuslandsaufenthaltAusgeschlossen = Finanzplaner.Daten3P.VI.Konverter.Fall_3PHelper.NullableBoolConverter.ToJaNeinUnbekannt(AuslandsaufenthaltAusgeschlossen, p.AuslandsaufenthaltAusgeschlossen);

            // Person3pConverter maps the ePerson3P_VI choice onto Kern's assignment type,
            // receiving the existing p.Kindergeldempfaenger as a second argument.
            p.Kindergeldempfaenger = Enums.Person3pConverter.ToZuordnung(this.Kindergeldempfaenger, p.Kindergeldempfaenger);

            // A null liability object leaves p.HaftungsrisikoAusTaetigkeitUndEhrenamt as it is
            // rather than clearing it.
            if (this.HaftungsrisikoAusTaetigkeitUndEhrenamt != null)
                this.HaftungsrisikoAusTaetigkeitUndEhrenamt.ConvertToKern(p.HaftungsrisikoAusTaetigkeitUndEhrenamt);

            // Each SetGet call gets both current values, a setter for each side and a direction.
            // Here eDirection.toKern is used throughout, and ConvertFromKern repeats the same
            // calls with eDirection.fromKern, so the two lists must be kept in step.
            Fall_3PHelper.SetGet(this.FP24ID, p.FP24ID, value => this.FP24ID = value, valueStr => p.FP24ID = valueStr, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ExternalID, p.ExternalID, value => this.ExternalID = value, valueStr => p.ExternalID = valueStr,
                    eDirection.toKern);
            // EvtatiaID does not go through SetGet. ConvertEvtatiaIDToKern hands the text to a
            // callback that stores ExtractInt32's result in p.EvtatiaID.
            Fall_3PHelper.ConvertEvtatiaIDToKern(this.EvtatiaID, valueStr => p.EvtatiaID = Fall_3PHelper.ExtractInt32(valueStr));
            // Reading this.SitID as an argument runs the lazy getter first. An empty SitID is
            // therefore replaced by a new GUID before SetGet sees it.
            Fall_3PHelper.SetGet(this.SitID, p.SitID, value => this.SitID = value, valueStr => p.SitID = valueStr, eDirection.toKern);
            Fall_3PHelper.SetGet(this.ObrovioID, p.OBROVIO_ID, value => this.ObrovioID = value, valueStr => p.OBROVIO_ID = valueStr, eDirection.toKern);
            Fall_3PHelper.SetGet(this.DordeTecID, p.DordeTecID, value => this.DordeTecID = value, valueStr => p.DordeTecID = valueStr, eDirection.toKern);
            Fall_3PHelper.SetGet(this.MuMKonsumentenID, p.KonsumentenID, value => this.MuMKonsumentenID = value, value => p.KonsumentenID = value, eDirection.toKern);

            Fall_3PHelper.SetGet(this.Geburtsdatum, p.Geburtsdatum, value => this.Geburtsdatum = value, value => p.Geburtsdatum = value, eDirection.toKern);

            Fall_3PHelper.SetGet(this.Vorname, p.Vorname, value => this.Vorname = value, value => p.Vorname = value, eDirection.toKern);
            Fall_3PHelper.SetGet(this.Nachname, p.Nachname, value => this.Nachname = value, value => p.Nachname = value, eDirection.toKern);

            Fall_3PHelper.SetGet(this.Kindergeldnummer, p.Kindergeldnummer, value => this.Kindergeldnummer = value, value => p.Kindergeldnummer = value, eDirection.toKern);

            // This runs after the FP24ID step on the same p.FP24ID field, so swapping the two
            // lines can change which value Kern ends up with.
            Fall_3PHelper.SetGet(this.KindFP24IDFromFall, p.FP24ID, value => this.KindFP24IDFromFall = value, valueStr => p.FP24ID = valueStr, eDirection.toKern);

            // The health insurance data is written last and only when present. Otherwise p keeps
            // whatever insurance values it already had.
            if (this.Krankenversicherung != null)
                this.Krankenversicherung.ConvertToKern(p, helper);
        }

        /// <summary>
        /// <para>Diese Methode befüllt this aus einer Kern-Instanz.</para>
        /// </summary>
        public Kind3P_VI ConvertFromKern(Finanzplaner.Kundenverwaltung.Kind p, Fall_3PHelper helper)
        {
            // Callers that chain new Kind3P_VI().ConvertFromKern(p, helper) get null, not an empty
            // object, when p is null.
            if (p == null)
                return null;

            // Zuständig für Enumeration-Kombination:
            this.Geschlecht = Geschlecht3pConverter.FromGeschlecht(p.Geschlecht);

            this.JagdAusuebung = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(p.JagdAusuebung);
            this.AuslandsaufenthaltAusgeschlossen = Fall_3PHelper.NullableBoolConverter.FromJaNeinUnbekannt(p.AuslandsaufenthaltAusgeschlossen);

            this.Kindergeldempfaenger = Person3pConverter.FromZuordnung(p.Kindergeldempfaenger);

            // A fresh instance is built on every call, so earlier liability data on this object is
            // dropped before it is filled from Kern.
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI();
            this.HaftungsrisikoAusTaetigkeitUndEhrenamt.ConvertFromKern(p.HaftungsrisikoAusTaetigkeitUndEhrenamt);

            Fall_3PHelper.SetGet(this.FP24ID, p.FP24ID, value => this.FP24ID = value, valueStr => p.FP24ID = valueStr, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ExternalID, p.ExternalID, value => this.ExternalID = value, valueStr => p.ExternalID = valueStr,
                    eDirection.fromKern);
            // EvtatiaID is overwritten directly with the text form of the Kern value, the reverse
            // of the ExtractInt32 step in ConvertToKern.
            this.EvtatiaID = p.EvtatiaID.ToString();
            // As in ConvertToKern, passing this.SitID runs the lazy getter, so an empty SitID
            // becomes a GUID before SetGet runs.
            Fall_3PHelper.SetGet(this.SitID, p.SitID, value => this.SitID = value, valueStr => p.SitID = valueStr, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.ObrovioID, p.OBROVIO_ID, value => this.ObrovioID = value, valueStr => p.OBROVIO_ID = valueStr, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.DordeTecID, p.DordeTecID, value => this.DordeTecID = value, valueStr => p.DordeTecID = valueStr, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.MuMKonsumentenID, p.KonsumentenID, value => this.MuMKonsumentenID = value, value => p.KonsumentenID = value, eDirection.fromKern);

            Fall_3PHelper.SetGet(this.Geburtsdatum, p.Geburtsdatum, value => this.Geburtsdatum = value, value => p.Geburtsdatum = value, eDirection.fromKern);

            Fall_3PHelper.SetGet(this.Vorname, p.Vorname, value => this.Vorname = value, value => p.Vorname = value, eDirection.fromKern);
            Fall_3PHelper.SetGet(this.Nachname, p.Nachname, value => this.Nachname = value, value => p.Nachname = value, eDirection.fromKern);

            Fall_3PHelper.SetGet(this.Kindergeldnummer, p.Kindergeldnummer, value => this.Kindergeldnummer = value, value => p.Kindergeldnummer = value, eDirection.fromKern);

            Fall_3PHelper.SetGet(this.KindFP24IDFromFall, p.FP24ID, value => this.KindFP24IDFromFall = value, valueStr => p.FP24ID = valueStr, eDirection.fromKern);

            // The health insurance data is rebuilt from a new KV3P_VI on every call. Its
            // ConvertFromKern result is stored as returned.
            this.Krankenversicherung = new KV3P_VI().ConvertFromKern(p, helper);

            // Returning this lets a caller create and fill a Kind3P_VI in one expression.
            return this;
        }

        public eAnrede3P_VI GetAnrede()
        {
            // A null Geschlecht falls through to undefiniert. So does any enum value outside the
            // three cases below.
            if (this.Geschlecht != null)
            {
                switch(this.Geschlecht.Value)
                {
                    case eGeschlecht3P_VI.Maennlich:
                        return eAnrede3P_VI.Herr;
                    case eGeschlecht3P_VI.Weiblich:
                        return eAnrede3P_VI.Frau;
                    case eGeschlecht3P_VI.Divers:
                        return eAnrede3P_VI.Divers;
                }
            }
            return eAnrede3P_VI.undefiniert;
        }
    }
	#endregion V20
}

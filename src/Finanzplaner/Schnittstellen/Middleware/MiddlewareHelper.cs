/*
 * Translates the middleware's contract kinds (eVertragsart) into the planner's own categories
 * through one static lookup table of Entry values, which is built once when the class is first
 * used. IsEntryType and GetEntryType read the entry's Type, and IsEntryType also checks its mapped
 * flag. GetVorsorgeart reads the Vorsorgeart and, for BAV, Kapitalleben and Rente contracts, first
 * refines the answer from the contract's detail objects before falling back to the table.
 * Alongside this, the class offers debug-only assertion and failure helpers, a trace-based import
 * log, and two extension methods that estimate a pension start date from contract details and a
 * reference date.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Finanzplaner.SharedEnums;
using MiddlewareModel.Vertragsdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;
using System.Text;
using System.Runtime.CompilerServices;

namespace Finanzplaner.Schnittstellen.Middleware
{
    using eVertragsart = MiddlewareModel.Vertragsdaten.eVertragsart;

    /// <summary>
    /// Provides methods to compare <see cref="Vertrag"/> instances to <see cref="Versicherung"/> instances.
    /// </summary>
    /// <remarks>
    /// In order to get correct results the <see cref="Vertrag"/> instances have to be taken from a <see cref="Vertragsmappe"/>.
    /// Otherwise the internal middleware lookup methods will return default values. 
    /// </remarks>
    public static partial class MiddlewareHelper
    {
        /// <summary>
        /// Lookup table shared by IsEntryType, GetEntryType and GetVorsorgeart. It is filled only
        /// in the static constructor, and the code shown here never modifies it afterwards. A
        /// Vertragsart missing from the table is treated as unknown: IsEntryType gives false,
        /// GetEntryType gives Unbekannt, and GetVorsorgeart throws.
        /// </summary>
        private static readonly Dictionary<eVertragsart, Entry> _vertragsartMapping;

        /// <summary>
        /// Runs once, before the first access to any static member. Each eVertragsart key may
        /// appear only once in the initializer below. A duplicate makes the dictionary's Add throw,
        /// the type initializer fails, and every later use of the class fails with it.
        /// </summary>
        static MiddlewareHelper()
        {
            // Each Entry pairs a target value with a flag. The target can come from
            // eVersicherungssparte, eVorsorgeart, eBeteiligungsart or eDarlehenTyp. Several kinds
            // may share one target; for example, all nine KFZ kinds map to
            // eVersicherungssparte.KFZ. Entries with false use Undefiniert and are rejected by
            // IsEntryType whatever type they carry.
            _vertragsartMapping = new Dictionary<eVertragsart, Entry> {
            { eVertragsart.Bauherrenhaftpflicht, new Entry(eVersicherungssparte.BauherrenHP, true) },
            { eVertragsart.Bauversicherung, new Entry(eVersicherungssparte.Bauleistungsversicherung, true) },
            { eVertragsart.Berufshaftpflicht, new Entry(eVersicherungssparte.BerufHP, true) },
            { eVertragsart.Berufsunfaehigkeit, new Entry(eVersicherungssparte.Berufsunfaehigkeit, true) },
            { eVertragsart.Bootsversicherung, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.Dienstunfaehigkeit, new Entry(eVersicherungssparte.SonstigePersonenversicherung, true) },
            { eVertragsart.Kaution, new Entry(eVersicherungssparte.Wassersporthaftpflicht, true) },
            { eVertragsart.Cyberversicherung, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.DundO_Versicherung, new Entry(eVersicherungssparte.DundO_Versicherung, true) },
            { eVertragsart.Elektronik, new Entry(eVersicherungssparte.Elektronik, true) },
            { eVertragsart.Elementar, new Entry(eVersicherungssparte.Elementar, true) },
            { eVertragsart.Betriebshaftpflicht, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.Erwerbsunfaehigkeit, new Entry(eVersicherungssparte.Erwerbsunfaehigkeit, true) },
            { eVertragsart.GebaeudeGewerblich, new Entry(eVersicherungssparte.Wohngebaeudeversicherung, true) },
            { eVertragsart.Gewaesserschadenhaftpflicht, new Entry(eVersicherungssparte.GewaesserschadenHaftplficht, true) },
            { eVertragsart.Glasversicherung, new Entry(eVersicherungssparte.Glasbruch, true) },
            { eVertragsart.HausUndGrundstueckshaftpflicht, new Entry(eVersicherungssparte.HausGrundHP, true) },
            { eVertragsart.Hausrat, new Entry(eVersicherungssparte.Hausrat, true) },
            { eVertragsart.Inhaltsversicherung, new Entry(eVersicherungssparte.Inhalt, true) },
            { eVertragsart.Jagdhaftpflicht, new Entry(eVersicherungssparte.JagdHaftpflicht, true) },
            { eVertragsart.TechnischeVersicherung, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.KFZAllgemein, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZAnhaenger, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZGewerblichePKW, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZLKW, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZMotorrad, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZPrivatPKW, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZTraktor, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZWohnmobil, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.KFZWohnwagenAnhaenger, new Entry(eVersicherungssparte.KFZ, true) },
            { eVertragsart.Pflegerente, new Entry(eVersicherungssparte.Pflege_Rentenversicherung, true) },
            { eVertragsart.MultiRiskGewerblich, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.Privathaftpflicht, new Entry(eVersicherungssparte.PrivatHaftpflicht, true) },
            { eVertragsart.Rechtsschutz, new Entry(eVersicherungssparte.Rechtsschutzversicherung, true) },
            { eVertragsart.SonstigeKomposit, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.KrankenversicherungAllgemein, new Entry(eVersicherungssparte.Krankenzusatzversicherung, true) },
            { eVertragsart.SonstigeHaftpflicht, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.RechtsschutzFuerFirmen, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.Reiseversicherung, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.Reisekranken, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.Tierhalterhaftpflicht, new Entry(eVersicherungssparte.TierhalterHaftpflicht, true) },
            { eVertragsart.TierhalterHundehaftpflicht, new Entry(eVersicherungssparte.TierhalterHaftpflicht, true) },
            { eVertragsart.TierhalterPferdehaftpflicht, new Entry(eVersicherungssparte.TierhalterHaftpflicht, true) },
            { eVertragsart.TierlebenKranken, new Entry(eVersicherungssparte.TierLeben, true) },
            { eVertragsart.Transportversicherung, new Entry(eVersicherungssparte.SonstigeSachversicherung, true) },
            { eVertragsart.Vermoegensschadenhaftpflicht, new Entry(eVersicherungssparte.Vermoegensschadenhaftpflicht, true) },
            { eVertragsart.Wohngebaeude, new Entry(eVersicherungssparte.Wohngebaeudeversicherung, true) },
            { eVertragsart.Basisrente, new Entry(eVorsorgeart.BasisRente, true) },
            { eVertragsart.BAV, new Entry(eVorsorgeart.DirektversicherungNach363, true) },
            { eVertragsart.DreadDisease, new Entry(eVersicherungssparte.DreadDisease, true) },
            { eVertragsart.Kombinationsversicherung, new Entry(eVersicherungssparte.SonstigePersonenversicherung, true) },
            { eVertragsart.SonstigesOhneVst, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.Grundfaehigkeiten, new Entry(eVersicherungssparte.Grundfaehigkeit, true) },
            { eVertragsart.Kapitalleben, new Entry(eVorsorgeart.LebensversicherungKapitalgebunden, true) },
            { eVertragsart.LebensversicherungMitBUZ, new Entry(eVorsorgeart.LebensversicherungKapitalgebunden, true) },
            { eVertragsart.LebensversicherungGebraucht, new Entry(eVorsorgeart.LebensversicherungKapitalgebunden, true) },
            { eVertragsart.AltersvorsorgeAllgemein, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.Risikoleben, new Entry(eVersicherungssparte.RisikoLebensversicherung, true) },
            { eVertragsart.Krankenzusatz, new Entry(eVersicherungssparte.Krankenzusatzversicherung, true) },
            { eVertragsart.Krankentagegeld, new Entry(eVersicherungssparte.KrankenversicherungPrivat, true) }, // Nur in Doku vorhanden Vertragsart
            { eVertragsart.Krankenvollversicherung, new Entry(eVersicherungssparte.Krankenzusatzversicherung, true) }, // Nur in Doku vorhanden Vertragsart
            { eVertragsart.Sterbegeld, new Entry(eVersicherungssparte.Sterbegeld, true) },
            { eVertragsart.Unfall, new Entry(eVersicherungssparte.Unfallversicherung, true) },
            { eVertragsart.Immobilienbeteiligung, new Entry(eBeteiligungsart.Immobilienbeteiligung, true) },
            { eVertragsart.Schiffsbeteiligung, new Entry(eBeteiligungsart.Schiffsbeteiligung, true) },
            { eVertragsart.Unternehmensbeteiligung, new Entry(eBeteiligungsart.Unternehmensbeteiligung, true) },
            { eVertragsart.PrivateEquity, new Entry(eBeteiligungsart.PrivateEquity, true) },
            { eVertragsart.Containerbeteiligung, new Entry(eBeteiligungsart.Containerbeteiligung, true) },
            { eVertragsart.Photovoltaik, new Entry(eBeteiligungsart.Photovoltaik, true) },
            { eVertragsart.Windkraft, new Entry(eBeteiligungsart.Windkraft, true) },
            { eVertragsart.SonstigeBeteiligung, new Entry(eBeteiligungsart.SonstigeBeteiligung, true) },
            { eVertragsart.Aktien, new Entry(eVorsorgeart.Aktien, true) },
            { eVertragsart.Aktienfonds, new Entry(eVorsorgeart.Aktienfonds, true) },
            { eVertragsart.Edelmetallfonds, new Entry(eVorsorgeart.Edelmetallfonds, true) },
            { eVertragsart.Fondssparplan, new Entry(eVorsorgeart.Fondssparplan, true) },
            { eVertragsart.Geldmarktfonds, new Entry(eVorsorgeart.Geldmarktfonds, true) },
            { eVertragsart.ImmobilienfondsGeschlossen, new Entry(eVorsorgeart.ImmobilienfondsGeschlossen, true) },
            { eVertragsart.ImmobilienfondsOffen, new Entry(eVorsorgeart.ImmobilienfondsOffen, true) },
            { eVertragsart.InvestmentFonds, new Entry(eVorsorgeart.InvestmentAuszahlplan, true) },
            { eVertragsart.Mischfonds, new Entry(eVorsorgeart.Mischfonds, true) },
            { eVertragsart.Rentenfonds, new Entry(eVorsorgeart.Rentenfonds, true) },
            { eVertragsart.Rohstofffonds, new Entry(eVorsorgeart.Rohstofffonds, true) },
            { eVertragsart.Rohstoffzertifikat, new Entry(eVorsorgeart.Rohstoffzertifikat, true) },
            { eVertragsart.SonstigeGeldanlage, new Entry(eVorsorgeart.SonstigeGeldanlage, true) },
            { eVertragsart.Sparplan, new Entry(eVorsorgeart.Sparplan, true) },
            { eVertragsart.StaatsLaenderanleihe, new Entry(eVorsorgeart.StaatsLaenderanleihe, true) },
            { eVertragsart.Stiftung, new Entry(eVorsorgeart.Stiftung, true) },
            { eVertragsart.Unternehmensanleihe, new Entry(eVorsorgeart.Unternehmensanleihe, true) },
            { eVertragsart.Vermoegensverwaltung, new Entry(eVorsorgeart.Vermoegensverwaltung, true) },
            { eVertragsart.Wertpapierdepot, new Entry(eVorsorgeart.Wertpapierdepot, true) },
            { eVertragsart.ZertifikatAufAktienOderAktienindizes, new Entry(eVorsorgeart.ZertifikatAufAktienOderAktienindizes, true) },
            { eVertragsart.Festgeld, new Entry(eVorsorgeart.Festgeld, true) },
            { eVertragsart.Girokonto, new Entry(eVorsorgeart.Girokonto, true) },
            { eVertragsart.Sichteinlagen , new Entry(eVorsorgeart.Sichteinlagen , true) },
            { eVertragsart.Sparbuch , new Entry(eVorsorgeart.Sparbuch , true) },
            { eVertragsart.Tagesgeld, new Entry(eVorsorgeart.Tagesgeld, true) },
            { eVertragsart.Termingeld , new Entry(eVorsorgeart.Termingeld , true) },
            { eVertragsart.Bausparen, new Entry(eVorsorgeart.Bausparvertrag , true) },
            { eVertragsart.PhysischeEdelmetalle, new Entry(eVorsorgeart.PhysischeEdelmetalle , true) },
            { eVertragsart.Baufinanzierung, new Entry(eDarlehenTyp.ImmobilienDarlehen , true) },
            { eVertragsart.Kredit, new Entry(eDarlehenTyp.keineAngabe , true) },
            { eVertragsart.Sonstiges, new Entry(eVersicherungssparte.Undefiniert, false) },
            { eVertragsart.Rente, new Entry(eVorsorgeart.PrivateRentenversicherung, true) },
            { eVertragsart.Riesterrente, new Entry(eVorsorgeart.RiesterRentePrivat, true) },
            { eVertragsart.Undefiniert, new Entry(eVersicherungssparte.Undefiniert, false) }
         };
        }

        #region begin assertion methods (copied from Finanzplaner2018)

        /// <summary>
        /// Writes a debug message.
        /// </summary>
        [Conditional("DEBUG")]
        private static void Debug_WriteLine(string msg)
        {
            // Because of the Conditional attribute, calls to this method, including the building
            // of their argument strings, are removed from builds without the DEBUG symbol.
            Debug.WriteLine(msg);
        }

        /// <summary>
        /// Carries no Conditional attribute itself, but Debug.Fail is conditional on DEBUG, so in
        /// release builds the call has no effect.
        /// </summary>
        private static void Debug_FailMessage(string msg)
        {
            Debug.Fail(msg);
        }

        [Conditional("DEBUG")]
        private static void Debug_Write(string msg)
        {
            // Writes without a line break, so successive calls continue the same output line. Like
            // Debug_WriteLine, calls vanish without DEBUG.
            Debug.Write(msg);
        }

        /// <summary>
        /// Extension method that picks the pension start date in order of precedence: an explicit
        /// end age first, then the start of the drawdown phase, then a computed standard start age.
        /// </summary>
        private static DateTime GetRentenbeginn(this BAVDetails vertrag_bavdetails, DateTime heute)
        {
            // An Endalter of zero or less counts as "not given". It is added to heute as a number
            // of years, so Endalter 20 on the 15th of a month gives the 15th of the same month 20
            // years later.
            if (vertrag_bavdetails.Endalter > 0) // Rentenbeginn ist angegeben?
            {
                return heute.AddYears(vertrag_bavdetails.Endalter); // ja: heute + Jahre bis Rentenbeginn
            }
            else // nein: Annahme: Rentenbeginn am Beginn der Abrufphase oder beim ermittelten Rentenbeginnalter
            {
                // DateTime.MinValue marks an unset drawdown start, so any other value is returned
                // unchanged.
                if (vertrag_bavdetails.BeginnAbrufphase != DateTime.MinValue)
                {
                    return vertrag_bavdetails.BeginnAbrufphase;
                }
                else //Rentenbeginn nicht vorhanden => Rentenbeginnalter ermitteln
                {
                    // Asks Rechengroessen for a start age in years and months measured from heute.
                    // Years and months are added separately.
                    AlterErgebnis rbalter = Rechengroessen.ErmittleRentenbeginnAlter(heute, 0.0);
                    DateTime rbdat = heute.AddYears(rbalter.Jahre);
                    rbdat = rbdat.AddMonths(rbalter.Monate);
                    // Moves to the first of the month: with heute on day 15, AddDays(-14) lands on
                    // day 1 of the computed month.
                    rbdat = rbdat.AddDays(1 - heute.Day); // Beginn des Monats
                    return rbdat;
                }
            }
        }

        /// <summary>
        /// Unlike the BAV overload, this variant has no fallbacks. It always adds Endalter years to
        /// heute, so an Endalter of 0 returns heute itself.
        /// </summary>
        private static DateTime GetRentenbeginn(this AllgemeineRentenDetails rentenversicherung_rentendetails, DateTime heute)
        {
            DateTime result;
            result = heute.AddYears(rentenversicherung_rentendetails.Endalter);
            return result;
        }

        ///<summary>
        /// Prüft eine Bedingung auf Wahrheit.
        /// </summary>
        [DebuggerStepThrough()]
        private static void Debug_Assert(bool condition,
                                  [CallerMemberName()]
        string method = null,
                                  [CallerFilePath()]
        string file = null,
                                  [CallerLineNumber()]
        int line = 0)
        {
            // Only a false condition produces output. The caller's member name, file path and line
            // number, filled in by the compiler, go into the message.
            if (!condition)
            {
                Debug_FailMessage(string.Format("Bedingung fehlgeschlagen bei {0} in {1}:Zeile {2}.", method, file, line));
            }
        }

        /// <summary>
        /// Zeigt den Debug-Fehler-Dialog eines 'Debug.Fail'-Aufrufs.
        /// </summary>
        [DebuggerStepThrough()]
        private static void Debug_Fail(string msg, string detailMessage = null)
        {
            // Raises a first failure whose caller details are those of Debug_Fail itself. It is
            // always followed by a second failure carrying the actual message.
            Debug_Assert(false);
            // A blank detail text gives only the message, with null turned into an empty string.
            // Otherwise the details are appended in parentheses, e.g. "Unerwarteter Typ von 'x'.
            // (Typ von 'x': System.Int32)".
            if (string.IsNullOrWhiteSpace(detailMessage))
            {
                Debug_FailMessage(msg ?? "");
            }
            else
            {
                Debug_FailMessage(msg + " (" + detailMessage + ")");
            }
        }

        [Conditional("DEBUG")]
        private static void Debug_UnexpectedValue(string msg, object value, string methodName = null)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("Unerwarteter Wert für '" + msg + "'");
            if (!string.IsNullOrWhiteSpace(methodName))
            {
                sb.Append(" bei '" + methodName + "'");
            }
            sb.Append('.');

            System.Text.StringBuilder details = new System.Text.StringBuilder("'" + msg + "' hat den Wert: ");
            // Strings are wrapped in double quotes and chars in single quotes, so empty or
            // whitespace values stay visible. Every other value is shown through its ToString().
            if (value is string)
            {
                details.Append(string.Format("\"{0}\"", value));
            }
            else if (value is char)
            {
                details.Append(string.Format("'{0}'", value));
            }
            else
            {
                details.Append(value.ToString());
            }

            Debug_Fail(sb.ToString(), details.ToString());
        }

        [Conditional("DEBUG")]
        private static void Debug_UnexpectedType(string name, Type type)
        {
            Debug_Fail("Unerwarteter Typ von '" + name + "'.", string.Format("Typ von '{0}': {1}", name, type));
        }

        #endregion end assertion methods (copied from Finanzplaner2018)

        /// <summary>
        /// Schreibt einen Eintrag in das Protokoll des Imports (Trace-Ausgabe des Programms):
        /// eine Überschrift, darunter eingerückt die Einzelheiten. Ein leerer Text schreibt nur die
        /// Einzelheiten.
        /// </summary>
        private static void CreateProtokollEintrag(string text, string details = null)
        {
            // Trace.WriteLine with a category writes the category before the text
            // ("Middleware-Import: ..."). Trace output, unlike Debug output, is also kept in
            // release builds that define TRACE.
            if (!string.IsNullOrWhiteSpace(text))
                Trace.WriteLine(text, "Middleware-Import");
            // Details are indented by four spaces so they appear beneath their heading. Blank
            // details are skipped, so a call with only a heading writes one line.
            if (!string.IsNullOrWhiteSpace(details))
                Trace.WriteLine("    " + details, "Middleware-Import");
        }

        /// <summary>
        /// Determines whether a provided <see cref="eVertragsart"/> instance
        /// can be used for a specific <see cref="eEntryType"/>.
        /// </summary>
        /// <param name="entryType">The <see cref="eEntryType"/> to test the <see cref="Vertrag"/> instance
        /// against.</param>
        /// <param name="vertragsart">The <see cref="eVertragsart"/> instance
        /// to be tested against the <paramref name="entryType"/>.</param>
        /// <returns>
        /// <c>true</c>, if the provided <paramref name="entryType"/> can be used
        /// for the provided <paramref name="vertragsart"/> instance.
        /// </returns>
        private static bool IsEntryType(eEntryType entryType, eVertragsart vertragsart)
        {
            // An unknown Vertragsart is treated as "not this type" rather than causing an error.
            if (!_vertragsartMapping.ContainsKey(vertragsart))
            {
                return false;
            }
            Entry entry = _vertragsartMapping[vertragsart];
            // Both conditions must hold. An entry with the flag false, such as Sonstiges or
            // Betriebshaftpflicht, never matches any entry type, even if its Type equals
            // entryType.
            return entry.IsMapped && entry.Type == entryType;
        }

        /// <summary>
        /// Determines the <see cref="eEntryType"/> instance
        /// for a provided <see cref="eVertragsart"/> instance.
        /// </summary>
        /// <param name="vertragsart">The <see cref="eVertragsart"/> instance
        /// to return a <see cref="eEntryType"/> instance for.</param>
        /// <returns>The <see cref="eEntryType"/> instance for the provided
        /// <paramref name="vertragsart"/> instance.</returns>
        /// <remarks>
        /// I.e., if it's an insurance, the <see cref="eEntryType"/> instance would be
        /// the insurance entry type. If it's not inside of the list,
        /// the <see cref="eEntryType"/> instance would be <see cref="eEntryType.Unbekannt"/>.
        /// </remarks>
        private static eEntryType GetEntryType(eVertragsart vertragsart)
        {
            // Unknown kinds give Unbekannt instead of throwing a KeyNotFoundException from the
            // indexer.
            if (!_vertragsartMapping.ContainsKey(vertragsart))
            {
                return eEntryType.Unbekannt;
            }
            // Unlike IsEntryType, this ignores the mapped flag and returns the stored Type even
            // for entries created with false.
            return _vertragsartMapping[vertragsart].Type;
        }

        /// <summary>
        /// Takes the Vertragsart and the detail values as separate nullable arguments, so callers
        /// without a Vertrag object can use the same logic. A null Vertragsart skips the special
        /// cases and ends in the ArgumentException below.
        /// </summary>
        private static eVorsorgeart GetVorsorgeart(eVertragsart? vertragsart,
            eDurchfuehrungswegBAV? durchfuehrungsweg,
            eFinanzierungsartBAV? finanzierungsart,
            eArtDerKapitalLV? kapitalLVart,
            eArtDerRente? rentenart)
        {
            if (vertragsart != null)
            {
                // The `when` guards mean a special case applies only if its detail value is
                // non-null. Otherwise no case matches and control drops to the dictionary lookup
                // below. For example, BAV with a null durchfuehrungsweg takes the mapped
                // Vorsorgeart from the table.
                switch (vertragsart)
                {
                    case eVertragsart.BAV when durchfuehrungsweg != null:
                        switch (durchfuehrungsweg)
                        {
                            case eDurchfuehrungswegBAV.Unbekannt:
                                // Leaving the inner switch here does not fall back to the
                                // dictionary. It ends at the return after this switch, so
                                // Unbekannt yields DirektversicherungNach363.
                                break;
                            case eDurchfuehrungswegBAV.Direktversicherung3Nr63EStG:
                                return eVorsorgeart.DirektversicherungNach363;
                            case eDurchfuehrungswegBAV.Direkt_Pensionszusage6aEStG:
                                return eVorsorgeart.Pensionszusage;
                            case eDurchfuehrungswegBAV.Unterstuetzungskasse4dEStG:
                                return eVorsorgeart.UKasse;
                            case eDurchfuehrungswegBAV.Direktversicherung40bEStGAltzusage:
                                // Only employer-financed or mixed-financed contracts get the
                                // employer variant. A null or any other Finanzierungsart yields
                                // DirektversicherungNach40B_AN_PSt.
                                if (finanzierungsart != null && (finanzierungsart == eFinanzierungsartBAV.Arbeitgeberfinanziert || finanzierungsart == eFinanzierungsartBAV.Mischfinanziert))
                                {
                                    return eVorsorgeart.DirektversicherungNach40B_AG_PSt;
                                }
                                else
                                {
                                    return eVorsorgeart.DirektversicherungNach40B_AN_PSt;
                                }
                            case eDurchfuehrungswegBAV.Direktversicherung10aEStGRiester:
                                return eVorsorgeart.RiesterRenteBetrieblich;
                            case eDurchfuehrungswegBAV.Pensionskasse3Nr63EStG:
                                return eVorsorgeart.Pensionskasse;
                            // Here the employer variant is returned regardless of
                            // finanzierungsart, unlike the Direktversicherung case just above.
                            case eDurchfuehrungswegBAV.Pensionskasse40bEStGAltzusage:
                                return eVorsorgeart.DirektversicherungNach40B_AG_PSt;
                            // Both Riester pension-fund paths (Pensionskasse and Pensionsfonds)
                            // collapse to the same Vorsorgeart as their §3 Nr. 63 counterpart.
                            case eDurchfuehrungswegBAV.Pensionskasse10aEStGRiester:
                                return eVorsorgeart.Pensionskasse;
                            case eDurchfuehrungswegBAV.Pensionsfonds3Nr63EStG:
                                return eVorsorgeart.Pensionsfonds;
                            case eDurchfuehrungswegBAV.Pensionsfonds10aEStGRiester:
                                return eVorsorgeart.Pensionsfonds;
                            case eDurchfuehrungswegBAV.RiesterRentePrivat:
                                return eVorsorgeart.RiesterRentePrivat;
                            case eDurchfuehrungswegBAV.Direktzusage_OBROVIO:
                                return eVorsorgeart.Direktzusage;
                        }
                        // Reached for Unbekannt and for any Durchfuehrungsweg not listed above. It
                        // gives the same value the table holds for BAV.
                        return eVorsorgeart.DirektversicherungNach363;
                    case eVertragsart.Kapitalleben when kapitalLVart != null:
                        switch (kapitalLVart)
                        {
                            case eArtDerKapitalLV.Unbekannt:
                                // Like the BAV case, Unbekannt ends at the return after
                                // this switch rather than at the dictionary.
                                break;
                            case eArtDerKapitalLV.KlassischeLebensversicherung:
                                return eVorsorgeart.LebensversicherungKapitalgebunden;
                            // All three fund-linked or British variants give the fund-linked life
                            // insurance kind. Unbekannt and any unlisted Art get the capital-based
                            // default below.
                            case eArtDerKapitalLV.FondsgebundeneLebensversicherung:
                            case eArtDerKapitalLV.FondsgebundeneVermoegensbildungsversicherung:
                            case eArtDerKapitalLV.BritischeLebensversicherung:
                                return eVorsorgeart.LebensversicherungFondsgebunden;
                        }
                        return eVorsorgeart.LebensversicherungKapitalgebunden;
                    case eVertragsart.Rente when rentenart != null:
                        switch (rentenart)
                        {
                            case eArtDerRente.Unbekannt:
                                // Unbekannt ends at the return after this switch, giving
                                // PrivateRentenversicherung.
                                break;
                            case eArtDerRente.KlassischeRente:
                                return eVorsorgeart.PrivateRentenversicherung;
                            case eArtDerRente.FondsgebundeneRente:
                            case eArtDerRente.BritischeRente:
                                return eVorsorgeart.PrivateRentenversicherungFondsgebunden;
                            // Both Basisrente variants, classic and fund-linked, give BasisRente
                            // even though the Vertragsart is Rente.
                            case eArtDerRente.FondsgebundeneBasisrente:
                            case eArtDerRente.KlassischeBasisrente:
                                return eVorsorgeart.BasisRente;
                        }
                        return eVorsorgeart.PrivateRentenversicherung;
                }
            }

            // Reached when vertragsart is null, when it is not BAV, Kapitalleben or Rente, or when
            // one of those three has a null detail value. The mapped flag is not checked here;
            // only presence in the table counts.
            if (vertragsart == null || !_vertragsartMapping.ContainsKey((eVertragsart)vertragsart))
            {
                throw new ArgumentException(string.Format("Can't convert {0} to eVorsorge (no entry in dict)", vertragsart));
            }
            Entry entry = _vertragsartMapping[(eVertragsart)vertragsart];
            // The entry must be of type Vorsorge or Geldanlage. A contract kind of any other type
            // cannot be expressed as an eVorsorgeart and throws an ArgumentException instead of
            // returning a default.
            if (entry.Type != eEntryType.Vorsorge && entry.Type != eEntryType.Geldanlage)
            {
                throw new ArgumentException(string.Format("Can't convert {0} to eVorsorge (entry.Type ", vertragsart) +
                                            "!= eEntryType.Vorsorge && != eEntryType.Geldanlage)");
            }
            // Returns the value stored in the table, e.g. Bausparen gives
            // eVorsorgeart.Bausparvertrag and Sparbuch gives eVorsorgeart.Sparbuch.
            return entry.Vorsorgeart;
        }

        /// <summary>
        /// Determines the <see cref="eVorsorgeart"/> instance
        /// for a provided <see cref="Vertrag"/> instance.
        /// </summary>
        /// <param name="vertrag">The <see cref="Vertrag"/> instance
        /// to retrieve a <see cref="eVorsorgeart"/> instance for.</param>
        /// <returns>The <see cref="eVorsorgeart"/> instance for the
        /// provided <paramref name="vertrag"/> instance.</returns>
        private static eVorsorgeart GetVorsorgeart(Vertrag vertrag)
        {
            // Each read uses null-conditional access, so a missing Vertrag or missing detail
            // object becomes null instead of throwing. A BAV contract without BAVDetails therefore
            // gets the table value DirektversicherungNach363. A null vertrag passes a null
            // Vertragsart and ends in the ArgumentException of the overload.
            eVertragsart? vart = vertrag?.Vertragsart;
            eDurchfuehrungswegBAV? dfw_bav = vertrag?.BAVDetails?.Durchfuehrungsweg;
            eFinanzierungsartBAV? finart = vertrag?.BAVDetails?.Finanzierungsart;
            eArtDerKapitalLV? klvart = vertrag?.KapitallebensDetails?.Art;
            eArtDerRente? rvart = vertrag?.RentenDetails?.Art;
            return GetVorsorgeart(vart, dfw_bav, finart, klvart, rvart);
        }
    }
}

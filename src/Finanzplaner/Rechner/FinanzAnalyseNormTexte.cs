/*
 * Builds HTML help panels for the financial topics of a household analysis. GetHilfeText takes a
 * topic name, converts it to an eFinanzthemaNorm value and derives a rank from that value's
 * integer. It then picks one explanatory text from the instance properties below and passes both
 * to GetInfoHeader. GetInfoHeader frames the rank, the topic name, a three-level need tier, a
 * topic area and a comma-joined list of need fields as a two-column table, using
 * GetBedarfsfelderTextFromList for the joining. No state is kept between calls: each property
 * returns a fixed string, and each non-empty GetHilfeText call creates its own instance to read
 * them.
 */
using Finanzplaner.Common;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Pairs the static methods that select and frame the help texts with the instance properties
    /// that hold the texts. There are no fields and no explicit constructor, so an instance carries
    /// no data and is needed only to reach the properties.
    /// </summary>
    public sealed class FinanzAnalyseNormTexte
    {
        /// <summary>
        /// Produces the table markup for one topic from rangfolge, finanzthema and
        /// bedarfsFeldTexte. rangfolge is printed as it is and also decides the tier and the topic
        /// area. finanzthema is printed and converted again to find its need fields.
        /// bedarfsFeldTexte fills the last row unchanged, so it must already be HTML or plain text
        /// that can sit inside a table cell.
        /// </summary>
        static string GetInfoHeader(int rangfolge, string bedarfsstufe, string thema, string thema2, string finanzthema, string bedarfsFeldTexte)
        {
            // Each of the three branches below sets both variables again, so these starting values
            // never reach the output.
            int bedarfsstufe2 = 1;
            string bedarfsstuefenTxt = "";
            // Ranks fall into three tiers: up to 22 is tier 1, 23 to 40 is tier 2, and anything
            // above 40 is tier 3. Zero or negative ranks also land in tier 1. Example: rank 22
            // prints "1 - Sicherung des finanziellen Grundbedarfs", rank 23 prints tier 2
            // "Erhaltung des Lebensstandards", and rank 41 prints tier 3.
            if (rangfolge <= 22)
            {
                bedarfsstufe2 = 1;
                bedarfsstuefenTxt = "Sicherung des finanziellen Grundbedarfs";
            }
            else if (rangfolge <= 40)
            {
                bedarfsstufe2 = 2;
                bedarfsstuefenTxt = "Erhaltung des Lebensstandards";
            }
            else
            {
                bedarfsstufe2 = 3;
                bedarfsstuefenTxt = "Verbesserung des Lebensstandards";
            }
            // The topic area comes from the same rank through its own converter and does not
            // depend on the tier chosen above. Its display text is produced later in the table by
            // Convert on that same converter.
            eFinanzAnalyseThemenbereich themenbereich = FinanzAnalyseThemenbereichConverter.FromRangFolge(rangfolge);

            // Need fields are looked up from the topic name, not from the rank. The name is turned
            // into eFinanzthemaNorm again, mapped to a list of eBedarfsfeld values and joined into
            // one display line. That line is empty when the mapping yields a null or empty list,
            // and the row is then printed blank.
            string thema2Ausgabe = GetBedarfsfelderTextFromList(BedarfsfeldConverter.GetBedarfsfelderFromFinanzthemthema(FinanzthemaNormConverter.Convert(finanzthema)));

            // Six rows in a fixed order: rank, topic name, tier number with its label, topic area,
            // need fields and explanation. Values are inserted as they are, so the paragraphs and
            // lists in the explanation render as HTML inside the last cell. The first column's
            // width is fixed by the first row's cell style. Later rows add top padding for
            // spacing.
            string table = "<table width=\"100%\"> " +
                           $"<tbody>" +
                           $"<tr style='padding-bottom:3px'><td style='width:120px;'><b>Rangplatz</b></td><td>{ rangfolge.ToString()}</td></tr>" +
                           $"<tr><td style='padding-top:10px'><b>Finanzthema</b></td><td style='padding-top:10px'>{finanzthema}</td></tr>" +
                           $"<tr><td style='padding-top:10px'><b>Bedarfsstufe</b></td><td style='padding-top:10px'>{bedarfsstufe2.ToString()} - {bedarfsstuefenTxt}</td></tr>" +
                           $"<tr><td style='padding-top:10px'><b>Themenbereich</b></td><td style='padding-top:10px'>{FinanzAnalyseThemenbereichConverter.Convert(themenbereich)}</td></tr>" +
                           $"<tr><td style='padding-top:10px'><b>Bedarfsfeld(er)</b></td><td style='padding-top:10px'>{thema2Ausgabe}</td></tr>" +
                           $"<tr><td style='vertical-align:top;padding-top:10px'><b>Erläuterung</b></td><td style='padding-top:10px'>{bedarfsFeldTexte}</td></tr>" +
                           "</tbody></table>";
            // The caller receives complete markup for one panel, not plain text.
            return table;
        }

        /// <summary>
        /// Turns a list of need fields into a single display line. Each element goes through
        /// BedarfsfeldConverter.Convert in list order, and the results are joined with a comma and
        /// a space. Duplicates are kept. Example: a list of two fields gives "NameA, NameB" with
        /// their converted names, and a one-element list gives that name with no separator.
        /// </summary>
        public static string GetBedarfsfelderTextFromList(List<eBedarfsfeld> liste)
        {
            // Null and empty lists both yield an empty string, so a topic without need fields
            // produces a blank table cell instead of an exception.
            if (liste == null || liste.Count == 0)
            {
                return "";
            }
            // The converted names are collected before joining, so the separator only appears
            // between entries, never at the start or end.
            List<string> list = liste.Select(x => BedarfsfeldConverter.Convert(x)).ToList();
            return (string.Join(", ", list));
        }

        /// <summary>
        /// Entry point that returns the full help table for a topic name, or an empty string. The
        /// enum value's integer plus one becomes the rank, so the order of the enum members decides
        /// the tier and topic area printed in the table. The if chain runs top to bottom, and the
        /// first matching branch returns. Each branch pairs one or more enum values with exactly
        /// one explanatory property.
        /// </summary>
        public static string GetHilfeText(string finanzThema)
        {
            // Null or empty input returns here, before any conversion or instance creation
            // happens.
            if (string.IsNullOrEmpty(finanzThema))
            {
                return "";
            }
            // Conversion happens only after the empty check. GetInfoHeader converts the same name
            // a second time for the need fields, so both lookups start from identical input.
            eFinanzthemaNorm finanzthemaEnum = FinanzthemaNormConverter.Convert(finanzThema);

            // Example: an enum member whose integer is 21 gives rank 22, which GetInfoHeader
            // places in tier 1. Integer 22 gives rank 23 and tier 2. Inserting or reordering enum
            // members shifts the rank, and possibly the tier, of every member after the change.
            int rangFolge = ((int)finanzthemaEnum) + 1;

            // The texts are instance properties, so this single instance is created only to read
            // one of them. It holds no state and is discarded after the call.
            FinanzAnalyseNormTexte normTexte = new FinanzAnalyseNormTexte();

            // Undefined shares this branch with the three health add-on topics, so a name that the
            // converter maps to Undefined still gets the basic health-cover explanation, with a
            // rank of Undefined's integer plus one.
            if (finanzthemaEnum == eFinanzthemaNorm.Undefined || finanzthemaEnum == eFinanzthemaNorm.RF39_KostenrisikoKrankheitAmbulantenZusatzleistungen || finanzthemaEnum == eFinanzthemaNorm.RF34_KostenrisikoKrankheitStationaerenZusatzleistungen || finanzthemaEnum == eFinanzthemaNorm.RF22_KostenrisikoKrankheitAusland)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwerte entspricht einer vorhandenen Absicherung im Krankheitsfall", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF01_KostenrisikoKrankheitGrundschutz);
            }
            // General liability is paired with the private liability text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF02_AllgemeinesHaftungsrisiko)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwert in Bedarfsstufe 1 entspricht je Hund / Pferd einer Versicherungssumme von 10 Mio €. pauschalö für Personen-, Sach- oder Vermögensschäden", "Alle Personen des Privathaushalts, die Halter von Hunden und/oder Pferden sind.", finanzThema, normTexte.RF02_Privathaftpflicht);
            }
            // The two basic and two extended work-capacity topics all share RF02_EUBU, the
            // explanation on loss of earning or occupational capacity.
            if ((finanzthemaEnum == eFinanzthemaNorm.RF03_ArbeitskraftverlustErwerbsunfaehigkeitGrundschutz ||
                finanzthemaEnum == eFinanzthemaNorm.RF04_ArbeitskraftverlustBerufsDienstunfaehigkeitGrundschutz ||
                finanzthemaEnum == eFinanzthemaNorm.RF23_ArbeitskraftverlustErwerbsunfaehigkeit ||
                finanzthemaEnum == eFinanzthemaNorm.RF24_ArbeitskraftverlustBerufsDienstunfaehigkeit))
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF02_EUBU);
            }
            // Both incapacity-for-work topics, basic and extended, use the sick-pay explanation.
            if (finanzthemaEnum == eFinanzthemaNorm.RF05_ArbeitskraftverlustArbeitsunfaehigkeitGrundschutz || finanzthemaEnum == eFinanzthemaNorm.RF25_ArbeitskraftverlustArbeitsunfaehigkeit)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF05_Arbeitsunfaehigkeit);
            }
            // Both long-term-care topics use the same care explanation.
            if (finanzthemaEnum == eFinanzthemaNorm.RF06_KostenrisikoPflegebeduerftigkeitGrundschutz || finanzthemaEnum == eFinanzthemaNorm.RF31_KostenrisikoPflegebeduerftigkeit)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF06_Pflege);
            }
            // Both death-related topics use the same survivor-provision explanation.
            if (finanzthemaEnum == eFinanzthemaNorm.RF07_TodesfallbedingteFinanzielleEinbussenGrundschutz || finanzthemaEnum == eFinanzthemaNorm.RF26_TodesfallbedingteFinanzielleEinbussen)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF07_Todesfall);
            }
            // Motor vehicle liability is matched on its own and shows the motor liability text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF08_HaftungsrisikoKraftfahrzeuge)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwert in Bedarfsstufe 1 entspricht je Hund / Pferd einer Versicherungssumme von 10 Mio €. pauschalö für Personen-, Sach- oder Vermögensschäden", "Alle Personen des Privathaushalts, die Halter von Hunden und/oder Pferden sind.", finanzThema, normTexte.RF08_KFZHP);
            }
            // Liability from keeping animals shows the text on dogs and horses.
            if (finanzthemaEnum == eFinanzthemaNorm.RF09_HaftungsrisikoPrivateTierhaltung)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwert in Bedarfsstufe 1 entspricht je Hund / Pferd einer Versicherungssumme von 10 Mio €. pauschalö für Personen-, Sach- oder Vermögensschäden", "Alle Personen des Privathaushalts, die Halter von Hunden und/oder Pferden sind.", finanzThema, normTexte.RF09_TierhalterHPV);
            }
            // Liability as a house or land owner shows the owner liability text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF10_HaftungsrisikoHausUndGrundbesitz)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwert in Bedarfsstufe 1 entspricht je Hund / Pferd einer Versicherungssumme von 10 Mio €. pauschalö für Personen-, Sach- oder Vermögensschäden", "Alle Personen des Privathaushalts, die Halter von Hunden und/oder Pferden sind.", finanzThema, normTexte.RF10_HausUndGrundHP);
            }
            // From this branch on, most branches map a single enum value to a single text
            // property. The branches are mutually exclusive, so their order changes nothing except
            // which check runs first.
            if (finanzthemaEnum == eFinanzthemaNorm.RF11_HaftungsrisikoBauUndSanierung)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF11_BauherrenHP);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF12_HaftungsrisikoGewaesserschaeden)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF12_GewaesserschadenHP);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF13_HaftungsrisikoPhotovoltaikanlage)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF13_Photovoltaik);
            }
            // Hunting liability shows the text on compulsory hunting cover.
            if (finanzthemaEnum == eFinanzthemaNorm.RF14_HaftungsrisikoJagd)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF14_Jagd);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF15_HaftungsrisikoLuftfahrzeuge)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF15_Luftfahrzeuge);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF16_HaftungsrisikoAusBesondereTaetigkeitUndEhrenamt)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF16_BesondereTaetigkeit);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF17_HaftungsrisikoWasserfahrzeuge)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF17_Wasserfahrezeuge);
            }
            // The short-term liquidity shortfall topic uses the property whose name contains an
            // umlaut. Renaming it means updating this reference as well.
            if (finanzthemaEnum == eFinanzthemaNorm.RF18_KurzfristigerLiquiditaetsengpass)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF18_KurfristigerLiquiditätsengpass);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF19_SchuldenrisikoAusDispositionsUndKonsumentenkrediten)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF19_Dispokredite);
            }
            // Basic and extended retirement provision share one explanation.
            if (finanzthemaEnum == eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz || finanzthemaEnum == eFinanzthemaNorm.RF29_Altersvorsorge)
            {
                return GetInfoHeader(rangFolge, "Mindestsollwert (Bedarfsstufe 1)", "Der Mindestsollwert in Bedarfsstufe 1 entspricht je Hund / Pferd einer Versicherungssumme von 10 Mio €. pauschalö für Personen-, Sach- oder Vermögensschäden", "Alle Personen des Privathaushalts, die Halter von Hunden und/oder Pferden sind.", finanzThema, normTexte.RF20_Alterversorgung);
            }
            // Loss of or damage to a property shows the buildings insurance text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF21_RisikenAusVerlustBeschaedigungEinerImmobilie)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF21_ImmobilienAbsicherung);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF27_AufbauLiquiditaetsreserve)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF27_Liquiditaetsreserve);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF28_InvaliditaetKinder)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF28_KinderInvaliditaet);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF30_ZinsaenderungsrisikoBeiImmobilienfinanzierunge)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF30_ImmobilienFinanzierung);
            }
            // Household contents damage shows the contents insurance text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF32_RisikoAusVerlustBeschaedigungHausrat)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "Der Sollwert in Bedarfsstufe 2 entspricht je Kind einem zum Zeitpunkt des 18.Lebensjahres des Kindes mindestens erforderlichen Kapitals in Höhe des 5 - fachen aktuellen monatlichen Nettogesamteinkommens, maximal jedoch dem Betrag in Höhe des aktuellen BAföG - Höchstsatzes multipliziert mit 10 Semestern(2018 = 44.100 €, BAföG - Höchstsatz siehe Rahmenparameter)", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF32_Hausrat);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF33_InstandhaltungImmobilien)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF33_ImmobilieInstandhaltung);
            }
            // Uncovered accident follow-up costs show the residual-costs text.
            if (finanzthemaEnum == eFinanzthemaNorm.RF35_NichtGedeckteFolgekostenUnfall)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "Der Sollwert in Bedarfsstufe 2 entspricht je Kind einem zum Zeitpunkt des 18.Lebensjahres des Kindes mindestens erforderlichen Kapitals in Höhe des 5 - fachen aktuellen monatlichen Nettogesamteinkommens, maximal jedoch dem Betrag in Höhe des aktuellen BAföG - Höchstsatzes multipliziert mit 10 Semestern(2018 = 44.100 €, BAföG - Höchstsatz siehe Rahmenparameter)", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF35_Unfall);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF36_KostenrisikoRechtsdurchsetzung)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF36_Rechtsschutz);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF37_SchaffungStartkapitalAusbildung)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF37_Ausbildungsfinanzierung);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF38_WesentlicheErsatzinvestitionen)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF38_Ersatzinvestition);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF40_KostenrisikoVerlustBeschaedigungFahrzeug)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF40_AbsicherungFahrzeuge);
            }
            if (finanzthemaEnum == eFinanzthemaNorm.RF41_SchaffungEigenkapitalImmobilie)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.RF41_EigenesWohneigentum);
            }
            // Further individual goals use R42_Sparziele; note the property name starts with R42,
            // not RF42.
            if (finanzthemaEnum == eFinanzthemaNorm.RF42_WeitereIndividuelleZiele)
            {
                return GetInfoHeader(rangFolge, "Sollwert (Bedarfsstufe 2)", "", "Alle Personen des Privathaushalts", finanzThema, normTexte.R42_Sparziele);
            }
            // Any enum value without a branch above falls through to an empty string, the same
            // result as empty input.
            return "";
        }

        // Ausbildungsfinanzierung

        public string RF37_Ausbildungsfinanzierung
        {
            // Text for the education start-capital topic. It covers children's legal claim to
            // parental support for their education, when state study grants apply and how their
            // maximum follows from the funding duration, and saving as a way to provide for it.
            // The $ prefix has no placeholders, so the result is a fixed string built anew on each
            // read.
            get
            {
                return $"<p>Gesellschaftliche Anerkennung und beruflicher Erfolg ist maßgeblich von einer guten Ausbildung abhängig. Kinder haben ihren Eltern gegenüber einen Rechtsanspruch auf finanzielle Unterstützung für ihre Ausbildung, der sich im Zweifel sogar über die BAföG-Behörden durchsetzen lässt.</p><p>Die Förderung über BAföG-Zuwendungen selbst wird gewährt, wenn die Eltern festgelegte Einkommensgrenzen nicht überschreiten. Der Höchstbetrag errechnet sich über die maximale Förderdauer von 10 Semestern (bei Master-Studiengängen) bzw. 6 Semestern im Falle eines Studienverlaufs mit Bachelor-Abschluss. Bei 10 Semestern beträgt die Höchstförderung 44.100 €.</p><p>Für die Kosten einer beruflichen Ausbildung bzw. eines Studiums kann im Rahmen von Ansparmaßnahmen Vorsorge getroffen werden.</p>";
            }
        }

        // RF01_KostenrisikoKrankheitGrundschutz

        public string RF01_KostenrisikoKrankheitGrundschutz
        {
            // Shown for Undefined and the three health add-on topics. It contrasts statutory and
            // substitutive private health insurance and lists four kinds of benefit in an ordered
            // list: outpatient, inpatient, dental and travel abroad. It ends with co-payments and
            // supplementary private policies.
            get
            {
                return "<p>Neben dem elementaren Schutz der gesetzlichen Krankenversicherung existieren die substitutive private Krankenversicherung (private Kranken-Vollversicherung, auch als Beihilfe-Ergänzung und alternativ zur gesetzlichen Krankenversicherung) und die freie Heilfürsorge. Über die Vollversicherung hinaus bietet die private Krankenversicherung im Rahmen von Zusatzversicherungen auch die isolierte Versicherung von Mehrkosten bei Heilbehandlung im Ausland sowie für Wahlleistungen im Krankenhaus und bei Zahnbehandlung/-ersatz und Kieferorthopädie.</p><p>Im Wesentlichen sind die folgenden Leistungsarten anzutreffen:<ol><li>Ambulante Heilbehandlung: Behandlung bei niedergelassenen Ärzten oder anderen Heilbehandlern, Therapeuten, etc.. Außerdem Kosten für Medikamente und Hilfsmittel, Psychotherapie.</li><li>Stationäre Heilbehandlung: Unterbringung im Krankenhaus, ärztliche Leistungen, Operationen, etc.</li><li>Zahnmedizinische Leistungen: Behandlung durch Zahnärzte und Kieferorthopäden, Zahnersatz</li><li>Auslands-Krankenversicherung: medizinisch notwendiger Rücktransport, Kosten einer ambulanten, stationären oder zahnmedizinischen Behandlung, Operationen, Medikamente, Hilfsmittel, etc.</li></ol>Der Leistungsumfang der gesetzlichen Krankenversicherung ist in weiten Teilen gesetzlich geregelt und unterscheidet sich von dem der privaten Krankenversicherung. Die Leistungen der PKV hingegen sind Gegenstand privatrechtlicher Verträge und differieren je nach Anbieter und Tarif zum Teil erheblich. Durch Leistungsbegrenzungen in beiden Systemen – der gesetzlichen und der privaten Krankenversicherung- sind unter Umständen zu Zuzahlungen zu gewissen Leistungen vorgesehen.</p><p>Insbesondere für gesetzlich Versicherte finden sich am Markt vielfältige Angebote privater Krankenversicherer zur Ergänzung wesentlicher Leistungsbereiche, zum Beispiel für Wahlleistungen im stationären Umfeld, als Ergänzung bei Zahnersatzleistungen oder bei Auslandsaufenthalt.</p>";
            }
        }

        // RF02_Privathaftpflicht

        public string RF02_Privathaftpflicht
        {
            // Explains unlimited liability for culpably caused damage and what liability insurance
            // covers, including defence against unjustified claims. It also explains the split
            // into personal injury, property damage and financial loss, which products often
            // insure with different sums.
            get
            {
                return "<p>Wer anderen schuldhaft einen Schaden zufügt, muss diesen ersetzen – in unbegrenzter Höhe, also mit seinem ganzen aktuellen und künftigen Vermögen. Zur Absicherung dieses Risikos gibt es Haftpflichtversicherungen, die neben dem allgemeinen Risiko jeder Privatperson auch spezielle Risiken, etwa aus der Benutzung von Kraft-, Luft- und Wasserfahrzeugen, der Jagd, Tierhaltung oder Immobilienbesitz, abdecken.</p><p>Die Schadenersatzpflicht ist im Bürgerlichen Gesetzbuch verankert und der Höhe nach grundsätzlich unbegrenzt, richtet sich also nicht nach der wirtschaftlichen Leistungsfähigkeit des Schädigers. Sogar zuerkannte Rentenzahlungen für den Geschädigten(etwa an Hinterbliebene) müssen häufig durch eine kapitalisierte Einmalzahlung in beträchtlicher Höhe aufgebracht werden.</p><p>In den zurückliegenden Jahren hat der Markt eine Vielzahl an Privathaftpflicht-Produkten mit sehr unterschiedlicher Ausgestaltung hervorgebracht. Der Versicherer leistet im Rahmen der jeweiligen Versicherungsbedingungen bei schuldhafter Handlung, auch bei grober Fahrlässigkeit. Vorsatz bleibt ausgeschlossen. Eine wichtige Funktion einer Haftpflichtversicherung ist der „passive Rechtsschutz“: Der Versicherer wehrt unberechtigte Ansprüche gegen den Versicherungsnehmer ab und übernimmt insoweit auch die Kosten von Anwälten, Gutachtern und Gerichten.</p><p>Man unterscheidet im Wesentlichen Personenschäden, Sachschäden und Vermögensschäden. Diese Schadenarten sind in den marktgängigen Produkten oft mit unterschiedlichen Versicherungssummen abgesichert.</p>";
            }
        }

        // RF05_Arbeitsunfaehigkeit
        public string RF05_Arbeitsunfaehigkeit
        {
            // Used for both incapacity-for-work topics. Describes income loss during sick leave
            // and how the income to insure is adjusted per employment and insurance status. Tier 2
            // need is set at 80 % of net income, and sick pay is approximated as 90 % of net
            // income minus half of the unemployment, care and pension contributions. Example of
            // that rule: net 3000 with contribution halves totalling 300 gives 2700 minus 300, so
            // 2400.
            get
            {
                return "<p>Wer arbeitsunfähig (vulgo: „krank geschrieben“) ist, muss mit Einkommenseinbußen rechnen, sofern er nicht Beamter auf Lebenszeit, Berufssoldat oder Richter ist. Gesetzlich Versicherte Angestellte mit (stets befristetem) Lohnfortzahlungsanspruch erhalten nach dessen Entfall nur noch Krankengeld, das regelmäßig unterhalb der normalen Bezüge liegt. Die Absicherung der Einkommenslücke ist über entsprechende Versicherungslösungen oder andere Maßnahmen möglich.</p><p>Abhängig vom Beschäftigungs- und Sozialversicherungsstatus sind unterschiedliche Größen zur Ermittlung des abzusichernden Einkommens und der bereits vorliegenden Absicherung heranzuziehen, um rechnerische Vergleichbarkeit herbeizuführen.</p>So ist – innerhalb der Bedarfsstufe 1 – bei privat krankenversicherten Arbeitnehmern der GKV-Mindestbeitrag und der Mindestbeitrag zur Pflegepflichtversicherung(zum individuellen Beitragssatz) der Mindestbedarfsgröße hinzuzurechnen, bei Selbstständigen zusätzlich der halbe Regelbeitrag zur gesetzlichen Rentenversicherung.</p><p>In der Bedarfsstufe 2 (hier ist der Bedarf mit 80 % des Nettoeinkommens festgelegt) sind bei privat krankenversicherten Arbeitnehmern und Selbständigen die tatsächlich gezahlten Beiträge zur privaten Kranken- und gesetzlich Pflegepflichtversicherung zu addieren, bei Selbständigen zusätzlich Beiträge zur gesetzlichen Rentenversicherung und beruflichen Versorgungswerken.</p><p>Die Leistung von Krankengeld unterliegt eingrenzenden Bestimmungen hinsichtlich Höhe und Leistungsdauer. Das Krankengeld wird bei gesetzlich Versicherten wie folgt – überschlägig- berücksichtigt:</p><p>90 % des monatlichen Nettoeinkommens abzüglich des jeweils halben Beitrags zur Arbeitslosen-, Pflege- und Rentenversicherung.</p><p>Ergänzende Hinweise: Bei steuerfreien Bezügen in maßgeblicher Höhe weicht das Berechnungsergebnis vom tatsächlichen Krankengeld ab. Beamte erhalten eine volle Lohnfortzahlung im Falle der Arbeitsunfähigkeit.</p>";
            }
        }

        // RF07_Todesfall
        public string RF07_Todesfall
        {
            // For both death-related topics. Covers income loss and the costs of reorganising
            // daily life. Loans for owner-occupied property and consumer credit are counted,
            // rented-out property is not. Survivors are assumed to need support for five years.
            // Asset income may offset lost earnings in tier 1 only.
            get
            {
                return "<p>Der Tod eines Haushaltsverantwortlichen (z. B. eines Elternteils) bedeutet Einkommensausfall und bedingt fallweise Kosten für extern zur beschaffende Betreuungs- oder Erziehungsleistungen. Auch eine Neuorganisation des Lebensumfeldes (Umzug, Änderungen im beruflichen Umfeld, etc.) kommt in Betracht und muss finanziert werden.</p><p>Zu berücksichtigen sind ebenfalls die Aufwendungen für laufende Darlehen (z. B. für die selbstgenutzte Immobilie) und Konsumentenkredite, die bisher womöglich maßgeblich aus dem Einkommen des Verstorbenen bestritten worden sind.Belastungen für vermietete Immobilen werden hingegen nicht berücksichtigt: hier unterstellt die Norm die kongruente Deckung durch Mieterträge bzw.die Möglichkeit einer Veräußerung.</p><p>Ziel ist die Versorgung der Hinterbliebenen für einen begrenzten Zeitraum von fünf Jahren, innerhalb dessen die Aufnahme einer auskömmlichen Erwerbstätigkeit durch den hinterbliebenen Elternteil unterstellt ist.</p><p>Die Berücksichtigung von Witwen- und Waisenrenten erfolgt wegen der komplizierten Be-rechnung und der regelmäßig geringen Bedeutung für die Gesamtversorgung mit einem pauschalen Ansatz auf Basis der Ansprüche auf Altersrente, die sich aus dem Rentenbescheid herleiten lassen.Für Beamte erfolgt die Berücksichtigung der Hinterbliebenenversorgung auf Basis der Ruhegehaltsansprüche.</p>Hinweis zur Anrechnung von Nettovermögenseinkommen: Nur in der Bedarfsstufe 1 können Erträge aus Vermögenswerten zur Kompensation des entfallenden Erwerbseinkommens herangezogen werden; in der Bedarfsstufe 2 ist dies unzulässig.</p>";
            }
        }

        // RF08_KFZHP
        public string RF08_KFZHP
        {
            // Motor liability text: the insurance is compulsory and is a precondition for
            // registering a vehicle. Insurers must accept an application up to the statutory
            // minimum cover. The policy also pays for harm caused by the vehicle without the
            // driver's fault.
            get
            {
                return "<p>Die Kfz-Haftpflichtversicherung ist eine Pflichtversicherung. Sie leistet bei Schäden, die Dritten durch die Benutzung von Kraftfahrzeugen, etwa bei Verkehrsunfällen, entstehen können.</p><p>Der Nachweis einer Kfz-Haftpflichtversicherung ist Voraussetzung für die Zulassung eines Kraftfahrzeugs. Es besteht Kontrahierungszwang, der Versicherer ist also zur Annahme eines Antrages verpflichtet, allerdings nur im Umfang der gesetzlichen Mindestdeckung. Ein Vertrag kann mit unterschiedlichen Versicherungssummen abgeschlossen werden und leistet auch bei Schäden, die ohne unmittelbares Verschulden des Fahrers oder Halters durch das versicherte Fahrzeug entstanden sind(Gefährdungshaftung).</p>";
            }
        }

        // RF09_TierhalterHPV
        public string RF09_TierhalterHPV
        {
            // Explains that dogs and horses, unlike most pets, need separate keeper liability
            // cover. Such cover is compulsory for dogs in some federal states, and product
            // features such as third-party riders or covering damage must be checked against the
            // individual risk.
            get
            {
                return "<p>Anders als die meisten anderen Haustiere sind Hunde und Pferde nicht in die Privathaftpflicht eingeschlossen, sondern können über eine spezielle Tierhalter-Haftpflichtversicherung versichert werden. Die Haftung des Tierhalters ist – entgegen der gesetzlichen Regelung in anderen Bereichen – nicht auf dessen Verschulden beschränkt.</p><p>In einigen Bundesländern ist die Tierhalterhaftpflichtversicherung für Hunde eine Pflichtversicherung, in manchen Bundesländern nur in bestimmten Fällen, etwa für gewisse Rassen oder Hunde oberhalb einer festgelegten Körperhöhe.</p><p>Für Hunde- und Pferdehalter ist eine ganze Reihe von Besonderheiten in den marktgängigen Produkten zu beachten, die mit der individuellen Risikolage sorgfältig abgeglichen werden müssen. Vertragsbedingungen sehen recht unterschiedliche Einschlüsse oder optionale Ergänzungen vor, etwa für spezielle Einsatzgebiete des Hundes (z. B. Hundeschlittenrennen) oder einen ausgedehnten Schadenbegriff (z. B. Deckschäden). Für Pferdehalter-Policen sind beispielsweise Aspekte wie das Gast-/ Fremdreiterrisiko oder Kutschfahrten ein relevanter Aspekt.</p>";
            }
        }

        // RF10_HausUndGrundHP
        public string RF10_HausUndGrundHP
        {
            // Describes an owner's liability arising from the duty to keep the property safe, such
            // as clearing snow and ice. It notes that owner-occupiers are usually covered by
            // private liability, so separate cover matters mainly when the owner does not live in
            // the property.
            get
            {
                return $"<p>Wer Eigentümer eines Hauses oder eines Grundstücks ist, haftet für Schäden, die Dritten hierdurch entstanden sind – unter Umständen sogar ohne eigenes Verschulden. Für die Absicherung dieses Risikos kann eine Haftpflichtversicherung für Haus- und Grundbesitzer abgeschlossen werden, sofern es nicht in die Privathaftpflichtversicherung eingeschlossen ist. Dreh- und Angelpunkt ist die Verkehrssicherungspflicht des Hauseigentümers, deren Verletzung beispielsweise zu Schäden durch bauliche Mängel oder Vernachlässigung der Räum- und Streupflicht führen kann.</p><p>Wer seine Immobile selbst bewohnt, muss in aller Regel keine Haus- und Grundbesitzerhaftpflichtversicherung unterhalten, sofern er eine Privathaftpflichtversicherung hat – diese deckt die einschlägigen Schäden, je nach Tarif, auch wenn sich eine Einliegerwohnung in dem selbst bewohnten Haus befindet. Eine Haus- und Grundbesitzerhaftpflichtversicherung kommt also in Betracht, wenn die eigene Immobilie nicht selbst bewohnt wird.</p>";
            }
        }

        // RF11_BauherrenHP
        public string RF11_BauherrenHP
        {
            // Builder liability for new construction or renovation. Explains the duty to secure
            // the site, which stays with the builder even when an architect coordinates the work.
            // Private liability often includes building projects only up to a certain construction
            // sum.
            get
            {
                return $"<p>Bauherren (eines Neubau- oder Sanierungsvorhabens) haften für Schäden, die Dritten durch die Bautätigkeit entstehen. Oft ist das Risiko nicht in die Privathaftpflichtversicherung eingeschlossen und kann über eine separate Bauherren-Haftpflichtversicherung abgedeckt werden.</p><p>Baustellen müssen ausreichend gesichert sein, damit niemand zum Beispiel durch Betrieb, schlechte Beschilderung oder Beleuchtung zu Schaden kommt. Grundsätzlich ist zunächst der Bauherr für die Verkehrssicherung verantwortlich, selbst wenn er einen Architekten als Koordinator für die Baustelle eingesetzt hat. Zwar sind Bauvorhaben gelegentlich bereits in die Privathaftpflichtversicherung eingeschlossen, regelmäßig jedoch nur für Projekte bis zu einer gewissen Bausumme. Liegt das Budget höher, kommt eine Bauherren-Haftpflichtversicherung in Betracht.</p>";
            }
        }

        // RF12_GewaesserschadenHP
        public string RF12_GewaesserschadenHP
        {
            // Pollution of water, including groundwater, from heating oil or other hazardous
            // installations. Describes cleanup costs such as removing soil, and notes that private
            // liability covers this risk only up to a tank size or stored quantity.
            get
            {
                return $"<p>Wer Gewässer (hierzu zählt auch das Grundwasser) durch seine Heizölanlage oder eine andere wassergefährdende Anlage verunreinigt, muss für den Schaden- also etwa die Folgen der Verunreinigung und die Kosten ihrer Beseitigung - aufkommen. Dieses Risiko ist in die Privathaftpflichtversicherung oft nicht eingeschlossen und kann über eine Gewässerschaden-Haftpflichtversicherung versichert werden.</p><p>Die Lagerung von wassergefährdenden Stoffen, Heizöl beispielsweise, birgt das Risiko einer Verunreinigung des umgebenden Erdreichs. Hierbei spielen naturgemäß Lage(ober- oder unterirdisch) und Bauweise des Tanks eine Rolle. Austretendes Öl, gelegentlich unbemerkt über einen längeren Zeitraum, verursacht erhebliche Kosten für die Beseitigung des Schadens. Meist muss das Erdreich großzügig abgetragen und als Sondermüll teuer entsorgt werden. Hinzu kommen ggf. Folgekosten für bereits irreversible Schäden an Infrastruktur oder Umwelt.</p>Bis zu einem gewissen Umfang – maßgeblich ist meist die Menge des gelagerten Stoffes bzw. die Größe des Tanks – ist das Risiko in der Privathaftpflichtversicherung eingeschlossen. Darüber hinaus kommt eine spezielle Gewässerschaden-Haftpflichtversicherung in Betracht.</p>";
            }
        }

        // RF13_Photovoltaik
        public string RF13_Photovoltaik
        {
            // Operator liability for a photovoltaic system. Examples given are falling parts,
            // electric shock from faulty insulation and overvoltage when feeding power into the
            // grid. Separate cover is suggested mainly when the system stands on someone else's
            // land.
            get
            {
                return "<p>Der Betrieb einer Photovoltaikanlage bringt spezifische Haftungsrisiken mit sich, die oft nicht über eine Privathaftpflichtversicherung abgedeckt sind. Insbesondere – aber nicht nur – wenn die Anlage auf fremdem Grund und Boden steht, kommt eine spezielle Haftpflichtversicherung in Betracht.</p><p>So haftet der Betreiber einer Solaranlage beispielsweise für herabfallende Teile der Anlage, Stromschlag durch fehlerhafte Isolierung oder Schäden durch Überspannung beim Einspeisen überschüssigen Stroms in das Netz des Versorgers.</p>";
            }
        }

        // RF14_Jagd
        public string RF14_Jagd
        {
            // States that hunting liability cover is compulsory and what it covers, such as
            // firearm use and hunting dogs. It also mentions the periodic proof of insurance that
            // the hunting authority requires.
            get
            {
                return "<p>Für Jäger ist eine entsprechende Jagd-Haftpflichtversicherung gesetzlich vorgeschrieben. Sie deckt unter anderem den Schusswaffengebrauch und Schäden durch den Jagdbegleithund, aber auch Schäden, die durch mangelhafte Verkehrssicherung hervorgerufen werden (etwa unterbliebene Information über eine Treibjagd).</p><p>Die jeweils zuständige Jagdbehörde verlangt alle ein bis drei Jahre die Vorlage einer gültigen Versicherungsbestätigung, und zwar spätestens bis zum 31.03.eines Jahres, da das Jagdjahr immer am 01. 04.eines jeden Jahres beginnt.</p>";
            }
        }

        // RF21_ImmobilienAbsicherung
        public string RF21_ImmobilienAbsicherung
        {
            // Buildings insurance: rebuilding value as the core of the cover, lenders' demand for
            // proof of insurance, the typical perils including natural hazards, and extra costs
            // such as clearing, firefighting and decontamination.
            get
            {
                return "<p>Eine Immobilie stellt einen hohen Wert dar; Totalverlust oder Beschädigung sind ein hohes wirtschaftliches Risiko. Die Möglichkeit zum Wiederaufbau unter Berücksichtigung der zurückliegenden Entwicklung von Baupreis und Gebäudewerten ist daher essenzieller Aspekt der Absicherung. Kreditinstitute verlangen für die Beleihung einer Immobilie im Zusammenhang mit einer Hypothekenfinanzierung ohnehin den Nachweis einer zweckdienlichen Versicherung.</p><p>Der Versicherungsschutz umfasst typischerweise die Gefahren Feuer, Leitungswasser, Sturm / Hagel, oft auch Elementarschäden(Überschwemmung, Lawinen, Erdbeben, etc.).Wichtige Aspekte sind auch die versicherten Kosten, die über den Ersatz der beschädigten Sachen hinaus gehen, zum Beispiel Aufräum- und Abbruchkosten, Feuerlöschkosten, Dekontaminationskosten.</p>";
            }
        }

        // RF28_KinderInvaliditaet
        public string RF28_KinderInvaliditaet
        {
            // Invalidity of children and the resulting income loss for the child or for caring
            // parents. Actual values come from pension entitlements or are derived from capital
            // values, assuming the same life expectancy of 90 years for women and men.
            get
            {
                return "<p>Krankheits- oder unfallbedingte Invalidität von Kindern kann zu vollständiger Erwerbsunfähigkeit des betroffenen Kindes und damit zu Einkommenseinbußen führen. Der gesetzliche Schutz beschränkt sich jedoch auf einen vergleichsweise kleinen Ausschnitt, so dass der Eintritt des Risikos zu erheblichen finanziellen Belastungen auch bei den Eltern führen kann.</p><p>Der Markt bietet Versicherungsprodukte, die Einkommensausfälle des Kindes- oder der Eltern, die durch die Betreuung eines behinderten Kindes in der Ausübung ihrer Erwerbstätigkeit eingeschränkt sind – durch Renten- oder Einmalzahlungen mildern können. Zur Festlegung der Istwerte werden Rentenansprüche herangezogen oder aus Kapitalwerten(analog den einschlägigen Verfahren in der Altersversorgung) errechnet. Hierbei wird eine für Frauen und Männer identische Lebenserwartung von 90 Jahren angenommen.</p>";
            }
        }

        // RF32_Hausrat
        public string RF32_Hausrat
        {
            // Contents insurance: household goods are often undervalued. Lists what counts as
            // contents, such as furniture, clothing, electronics and valuables, and states that
            // building components are excluded.
            get
            {
                return "<p>Der Hausrat stellt einen erheblichen, oft zu niedrig geschätzten Wert dar.Um eine lückenlose Absicherung durch die Hausratversicherung bei Teil- und Totalschäden zu gewährleisten, müssen bestimmte Mindestgrößen berücksichtigt werden.</p><p>Hausrat im Sinne der Bedingungen besteht im Wesentlichen aus Möbeln und anderen Einrichtungsgegenständen, Kleidung, Elektrogeräten, aber auch Schmuck und andere Wertgegenständen, etc.. Nicht zum Hausrat zählen grundsätzlich Gebäudebestandteile.</p>";
            }
        }

        // RF36_Rechtsschutz
        public string RF36_Rechtsschutz
        {
            // Legal expenses: enforcing one's own claims needs legal expenses insurance. The
            // passive legal protection within liability insurance only helps when someone else
            // makes a claim against the policyholder.
            get
            {
                return "<p>Die Durchsetzung eigener Rechtsansprüche bedeutet Kosten durch die Einschaltung eines Anwaltes, eines Gutachters oder Gerichts. Besondere berufliche oder private Umstände können – über den allgemeinen Privat- und Verkehrsbereich hinaus – zusätzliche Aspekte in den Fokus rücken (z. B. Kosten für Rechtsdurchsetzung wegen eines Beschäftigungs- oder Mietverhältnisses).</p><p>Zwar bietet auch eine Haftpflichtversicherung einen sogenannten „passiven Rechtsschutz“; dieser greift allerdings nur, wenn der Versicherungsnehmer durch einen Geschädigten in Anspruch genommen wird, etwa wegen Schadenersatz. Um eigene Ansprüche mit Hilfe eines Anwalts oder vor Gericht durchzusetzen, benötigt man eine Rechtsschutzversicherung.</p>";
            }
        }

        // RF02_EUBU
        public string RF02_EUBU
        {
            // Shown by GetHilfeText for RF03, RF04, RF23 and RF24; the RF02 branch uses
            // RF02_Privathaftpflicht instead. It covers the tier 1 and tier 2 adjustments by
            // insurance status, counting only half of the statutory reduced-earning-capacity
            // pension, civil servants' entitlement after 5 years of service, and asset income
            // counting in tier 1 only.
            get
            {
                return $"<p>Arbeitskraftverlust von Haushaltsverantwortlichen (erwerbstätigen oder mit Haushalts- bzw. Erziehungsaufgaben betrauten Haushaltsmitgliedern) mit der möglichen Folge einer Erwerbs- oder Berufs-/Dienstunfähigkeit gefährdet wegen seines längerfristigen oder dauerhaften Charakters das Einkommen des Privathaushaltes. Abhängig vom Beschäftigungs- und Sozialversicherungsstatus sind unterschiedliche Größen zur Ermittlung des abzusichernden Einkommens und der bereits vorliegenden Absicherung heranzuziehen, um rechnerische Vergleichbarkeit herbeizuführen.</p><p>So ist – innerhalb der Bedarfsstufe 1 – bei privat krankenversicherten Arbeitnehmern der GKV-Mindestbeitrag und der Mindestbeitrag zur Pflegepflichtversicherung(zum individuellen Beitragssatz) der Mindestbedarfsgröße hinzuzurechnen, bei Selbstständigen zusätzlich der halbe Regelbeitrag zur gesetzlichen Rentenversicherung.</p><p>In der Bedarfsstufe 2(hier ist der Bedarf mit 80 % des Nettoeinkommens festgelegt) ist bei privat krankenversicherten Arbeitnehmern und Selbständigen der tatsächlich gezahlten Beiträge zur privaten Kranken- und Pflegepflichtversicherung zu addieren, bei Selbständigen zusätzlich Beiträge zur gesetzlichen Rentenversicherung und beruflichen Versorgungswerken.</p><p>Der Sollwert für Personen ohne Erwerbseinkommen entspricht der Mindestbedarfsgröße.</p><p>Die faktische Höhe möglicher berücksichtigungsfähiger Ansprüche lassen sich aus folgenden Informationen herleiten:<ul><li>Gesetzliche Rentenversicherung: Anwartschaften zur Berufs- oder Erwerbsunfähigkeitsrente ergeben sich aus der jährlichen Renteninformation oder einer Rentenauskunft. Berücksichtigt wird vorsichtshalber die halbe Erwerbsminderungsrente, weil die Gegebenheiten, die ausnahmsweise zur Zahlung der vollen Rente führen, entfallen können.</li><li>Berufsständische Versorgungswerke: Mitteilungen für Mitglieder. Berücksichtigt wird der Anspruch gemäß Mitteilung.</li><li>Beamtenversorgung: Nach amtsärztlichem Gutachten kann der Dienstherr einen Beamten wegen Dienstunfähigkeit(nicht gleichzusetzen mit dem Begriff der Berufsunfähigkeit) in den Ruhestand versetzen. Ansprüche auf Versorgung bestehen regelmäßig erst nach Ablauf von 5 Jahren Dienstzugehörigkeit.</li></ul></p><p>Die Ansprüche aus der Beamtenversorgung für die Dienstunfähigkeitsrente ergeben sich aus den Berechnungsvorschriften des Beamtenversorgungsgesetzes. Sie basieren auf der Berücksichtigung von zurückgelegter und Restdienstzeit sowie auf ggf. jährlich aktualisierten Faktoren. Sie sind in den entsprechenden Abschnitten des Normtextes(Rahmenparameter, Erläuterungen) beschrieben.</p><p>Hinweis zur Anrechnung von Nettovermögenseinkommen: Nur in der Bedarfsstufe 1 können Erträge aus Vermögenswerten zur Kompensation des entfallenden Erwerbseinkommens herangezogen werden; in der Bedarfsstufe 2 ist dies unzulässig.</p>";
            }
        }

        // RF16_BesondereTaetigkeit

        public string RF16_BesondereTaetigkeit
        {
            // Personal liability of directors, board members and supervisory board members,
            // including when the role is unpaid. Private liability excludes professional risks, so
            // special D&O cover applies. Such cover may be unnecessary only when the director owns
            // all shares.
            get
            {
                return "<p>Bestimmte Tätigkeiten und Positionen bergen ein erhebliches persönliches Haftungspotenzial, insbesondere für Vermögensschäden. Betroffen sind Geschäftsführer/Vorstände und Aufsichtsräte (sogenannte „Organe“) von Vereinen und Kapitalgesellschaften (etwa GmbHn oder AGn), aber auch angestellte Ärzte oder Daten- und Brandschutzbeauftragte. Die uneingeschränkte Haftung für den Betroffenen besteht entgegen landläufiger Auffassung auch dann, wenn die Tätigkeit nebenberuflich oder unentgeltlich (also ehrenamtlich) erfolgt.</p><p>GmbH-Geschäftsführer und Vorstände von Aktiengesellschaften haften der Gesellschaft gegenüber für die Folgen von Fehlentscheidungen, Handlungen oder Unterlassungen.Gleiches gilt für Vereinsvorstände, unabhängig von einer etwaigen Entlohnung. Spektakuläre Haftungsfällen in der jüngeren Vergangenheit im Zusammenhang mit dem Management von Großunternehmen führten zu Verschärfungen des Haftungsrechts für Manager.Da es sich um Haftungstatbestände aus dem beruflichen Umfeld handelt, kommt nicht der Schutz der Privathaftpflichtversicherung in Betracht, die Schäden aus dem beruflichen Umfeld grundsätzlich ausschließt, sondern spezielle Vermögenschaden-Deckungen für Organhaftung(D&O-Policen). Entbehrlich können solche Policen nur sein, wenn beispielsweise wegen des vollständigen Eigentums aller Anteile der Gesellschaft beim Geschäftsführer keine Inanspruchnahme droht. Liegen Anteile bei Dritten, besteht ein latentes Haftungsrisiko.</p>";
            }
        }

        // RF17_Wasserfahrezeuge
        public string RF17_Wasserfahrezeuge
        {
            // Watercraft such as motor boats, sailing boats, surfboards and jet skis are usually
            // excluded from private liability and can be insured through a water sports liability
            // policy.
            get
            {
                return "<p>Das Halten und Nutzen von Wasserfahrzeugen (Motor- und Segelboote, Surfbretter, Jet-Ski) stellt ein besonderes Haftungsrisiko dar, das meist nicht in die Privat-Haftpflichtversicherung eingeschlossen und über eine Wassersport-Haftpflichtversicherung abgedeckt werden kann.</p>";
            }
        }

        // RF15_Luftfahrzeuge
        public string RF15_Luftfahrzeuge
        {
            // Liability cover is compulsory for aircraft of any take-off weight or purpose,
            // including drones and model aircraft. Private liability may include small models with
            // limits, and separate aircraft policies also exist.
            get
            {
                return "<p>Für Halter von Luftfahrzeugen (z. B. Motor- oder Segelflugzeuge, Drohnen, Flugmodelle etc.) ist eine entsprechende Haftpflichtversicherung vorgeschrieben.</p><p>Für den Betrieb von Luftfahrzeugen ist Haftpflicht-Versicherungsschutz vorgeschrieben, und zwar unabhängig von Abfluggewicht und Einsatzzweck. Als Luftfahrzeug gelten nicht nur von an Bord befindlichen Piloten gesteuerte Flugzeuge, sondern auch ferngesteuerte oder autonom steuernde Flugmodelle, zu denen auch Drohnen zählen. Zwar sind innerhalb von Privathaftpflicht-Policen Einschlüsse für Flugmodelle und Drohnen anzutreffen, regelmäßig mit Einschränkungen, etwa hinsichtlich des Abfluggewichts, es existieren aber auch spezielle Policen für Halter von Luftfahrzeugen.</p>";
            }
        }

        // RF06_Pflege
        public string RF06_Pflege
        {
            // Long-term care: the own contribution required on top of statutory care insurance,
            // the five-level care grade system, costs for children needing care, and the types of
            // supplementary care insurance available.
            get
            {
                return "<p>Jeder kann jederzeit Pflegefall werden – vorübergehend oder dauerhaft. Der Gesetzgeber sieht eine die Pflegepflichtversicherung ergänzende Eigenbeteiligung des Betroffenen vor, die durch ihn selbst oder seine Angehörigen geleistet werden muss.</p><p>Mit dem Pflegestärkungsgesetz wurden zum 01.01.2017 unter anderem die bisherigen drei Pflegestufen zugunsten eines fünfstufigen Systems aus Pflegegraden abgelöst. Der vorgesehene Eigenanteil betrifft die Kostenpositionen der notwendigen Investitionen, sowie Unterbringung/ Verpflegung und einen gesetzlich festgelegten, vom Pflegegrad unabhängigen Teil der Pflegekosten.</p><p>Pflegebedürftige Kinder sind von den Regelungen zum Eigenanteil ebenfalls betroffen; hinzu kommt die zeitliche und wirtschaftliche Belastung durch die ständige Inanspruchnahme mindestens eines Elternteils.</p><p>Eine Pflegezusatzversicherung kann diese finanzielle Unterdeckung beseitigen. Am Markt finden sich Pflegerenten, Pflegetagegeld und Pflegekostentarife mit jeweils unterschiedlichen um individuell abzuwägenden Vor- und Nachteilen.</p>";
            }
        }

        // RF35_Unfall
        public string RF35_Unfall
        {
            // Residual costs after an illness or accident that higher-priority topics do not
            // cover, for example converting a home or treatment not paid by health insurance.
            get
            {
                return "<p>Für die unmittelbaren Kosten, die Krankheit oder Unfall mit sich bringen können, (allgemeine Heilbehandlung, Einkommensausfall, etc.) ist im Rahmen der höher priorisierten Aspekte bereits Vorsorge getroffen. Dennoch können Restkosten, beispielsweise für invaliditätsbedingte Umbaumaßnahmen an der Wohnung oder nicht durch die Krankenversicherung gedeckte Heilbehandlungsmaßnahmen anfallen, die über entsprechende Policen gedeckt werden können.</p>";
            }
        }

        // RF20_Alterversorgung
        public string RF20_Alterversorgung
        {
            // Retirement in the basic analysis rests on simplified assumptions, listed as HTML
            // items: retirement age, target values projected with inflation, capital converted to
            // pensions assuming a life expectancy of 90 years, approximation rules for pensions,
            // and how rental income is counted.
            get
            {
                return "<p>Im Rahmen der Basisanalyse ist die Betrachtung der Altersvorsorge nur auf Basis vereinfachter, pauschaler Annahmen hinsichtlich beispielsweise Renteneintrittsalter, Kapitalrentabilität und Bedarfsberechnung möglich. Hierbei werden folgende Regelungen angewendet:<ul><li>Renteneintrittsalter: Gesetzliche Regelung, in der Regel das 67.Lebensjahr, auf Kundenwunsch abweichend.</li><li>Sollwert und Mindestsollwert werden unter Berücksichtigung der Inflation auf den Zeitpunkt des erstmaligen Bezugs hochgerechnet.</li><li>Barvermögen, Kapitalanlagen und Ansprüche aus gesetzlicher, betrieblicher und privater Altersversorgung werden mit Hilfe der einschlägigen Regeln der Norm hochgerechnet.</li><li>Zur Festlegung der Istwerte werden Rentenansprüche herangezogen oder aus Kapitalwerten unter Berücksichtigung einer Steigerung in Höhe der Inflation und der jeweiligen Renditeklassen errechnet. Hierbei wird eine für Frauen und Männer identische Lebenserwartung von 90 Jahren angenommen.</li><li>Für die Simulation von gesetzlichen Renten bzw. Beamtenpensionen enthält die Norm Vorschriften für Näherungsverfahren und sachgerechte Schätzungen.</li><li>Einkommen aus Vermietung und Verpachtung wird unter Berücksichtigung des geplanten Entschuldungszeitpunktes hinsichtlich seiner Auswirkung auf das Liquiditätsergebnis und Altersversorgung eingerechnet.</li></ul></p>";
            }
        }

        // RF38_Ersatzinvestition
        public string RF38_Ersatzinvestition
        {
            // Replacement investments: repairs and new purchases should be financed from targeted
            // savings rather than the liquidity reserve, especially for larger items or equipment
            // used for work.
            get
            {
                return "<p>Gegenstände des täglichen Gebrauchs sind naturgemäß Abnutzung und Defektrisiko unterworfen und müssen gelegentlich repariert oder ersetzt werden. Reparaturen und Ersatzbeschaffungen sollen grundsätzlich nicht aus der Liquiditätsreserve bestritten werden. Insbesondere bei größeren Werten (zum Beispiel dem Auto) oder wenn die Gebrauchsgüter der beruflichen Tätigkeit dienen, ist Vorsorge in Form von Rücklagen wichtig, damit die Liquidität des Haushalts jederzeit ungefährdet ist.</p><p>Oft sind der fragliche Zeitpunkt und die Höhe des erforderlichen Betrages zu kalkulieren oder wenigstens zu schätzen, so dass man über zielgerichtetes Sparen Rücklagen aufbauen kann, sofern nicht bereits vorhandene Beträge zur Verfügung stehen. </p>";
            }
        }

        // R42_Sparziele
        public string R42_Sparziele
        {
            // Personal goals that raise living standards rank below tiers 1 and 2 and are to be
            // considered only after those tiers are adequately met.
            get
            {
                return $"<p>Persönliche Ziele, die der individuellen Erhöhung des Lebensstandards dienen, sind hinsichtlich ihrer Bedeutung den Zielen der Bedarfsstufen 1 und 2 untergeordnet und dürfen erst nach deren angemessener Berücksichtigung in Betracht kommen. Sie sind gekennzeichnet durch individuell gestaltete Sparziele und Strategien zur Vermögensbildung, die den jeweiligen Sollwert der höher priorisierten Bedarfsstufen 1 und 2 übersteigen.</p>";
            }
        }

        //RF41_EigenesWohneigentum
        public string RF41_EigenesWohneigentum
        {
            // Building up enough equity for buying a home to live in, given financing costs and
            // the goal of a long-term, predictable financing plan.
            get
            {
                return $"<p>Der Erwerb einer selbstbewohnten Immobilie ist, gerade vor dem Hintergrund der Altersvorsorge einerseits und drohenden Mietzinssteigerungen andererseits ein wichtiges Instrument der Daseinsplanung. Der Aufbau eines vernünftigen, angemessenen Eigenkapitalanteils für den geplanten Immobilienerwerb ist im Hinblick auf die Kosten für die Finanzierung und ihre langfristige Kalkulierbarkeit ein wichtiges Ziel.</p>";
            }
        }

        // RF40_AbsicherungFahrzeuge
        public string RF40_AbsicherungFahrzeuge
        {
            // Damage and total loss of land, air and water vehicles. Contrasts partial and
            // comprehensive cover, and compares payouts based on current value, new value or
            // purchase price, with the latter usual for water and air vehicles.
            get
            {
                return $"<p>Wer Eigentümer eines Land-, Luft- oder Wasserfahrzeugs ist, muss das Risiko einer Beschädigung oder eines Totalverlustes einkalkulieren. Für die spezifischen Risiken, denen die verschiedenen Fahrzeugtypen ausgesetzt sind, existieren jeweils passende Absicherungsformen (z. B. Kaskoversicherungen), bei deren Auswahl gewisse Nebenaspekte (etwa die Finanzierung des Fahrzeugs bei Anschaffung) zu berücksichtigen sind.</p><p>Bekannte Absicherungsformen sind die Teilkaskoversicherung mit den wesentlichen versicherten Gefahren Diebstahl, Brand und Glasbruch und die Vollkaskoversicherung, die zusätzlich bei Beschädigungen, etwa durch unverschuldete Unfälle und Vandalismus leistet. In beiden Fällen muss auf Besonderheiten hinsichtlich der zu erwartenden Höhe der Versicherungsleistung geachtet werden: Häufig anzutreffen sind Zeitwertentschädigung, vereinbar allerdings auch Leistungen auf Grundlage des Neuwertes oder Kaufpreises. Letzteres ist bei der Versicherung von Wasser- und Luftfahrzeugen die Regel. Außerdem erfordert die Versicherung von Oldtimern oder anderen außergewöhnlichen Fahrzeugen regelmäßig individuelle Bewertungen.</p>";
            }
        }

        // RF33_ImmobilieInstandhaltung
        public string RF33_ImmobilieInstandhaltung
        {
            // Maintenance reserves for property to prevent loss of value or income. Notes that
            // owners' associations often pool reserves, and that the reserve amount should be
            // scaled to the property's value.
            get
            {
                return $"<p>Immobilien sind wegen ihrer meist zentralen Bedeutung für Vermögensbildung und Altersversorgung fachgerecht instand zu halten, um Wertverlust oder Ertragsminderung zu vermeiden. Für die planbaren und unabsehbaren Aufwände können durch gezielte Ansparmaßnahmen Rücklagen gebildet werden.</p><p>Eigentümergemeinschaften bilden oft gemeinschaftliche Rücklagen im Umlageverfahren, um Modernisierungen und Reparaturen durchführen zu können. In jedem Fall orientiert sich die Höhe der Rücklagen zweckmäßigerweise am Wert des Objektes.</p>";
            }
        }

        // RF30_ImmobilienFinanzierung
        public string RF30_ImmobilienFinanzierung
        {
            // Interest rate risk in property financing: rate rises at the end of a fixed-rate
            // period can force a sale, which is worse when prices fall at the same time, so
            // remaining debt must be monitored.
            get
            {
                return "<p>Immobilienfinanzierungen bedeuten eine hohe Kreditbelastung und gerade zu Beginn – durch die hohe Restschuld - hohe Zinsbelastung innerhalb der Rate. Eine maßgebliche Erhöhung des Zinssatzes, etwa bei Ablauf der Zinsbindung, führt daher unter Umständen zu einer untragbaren Mehrbelastung und zu einer erzwungenen Veräußerung der Immobilie.</p><p>Fallen steigende Zinsen mit sinkenden Immobilienpreisen zusammen, entsteht trotz des Verkaufs eine wirtschaftlich problematische Gesamtsituation für den Haushalt.Die konsequente Überwachung und Berücksichtigung der Restschulden ist daher unerlässlich.</p>";
            }
        }

        // RF19_Dispokredite
        public string RF19_Dispokredite
        {
            // Overdraft and consumer credit: high cost, short terms and large instalments strain
            // liquidity. The threshold used in the analysis limits the risk of over-indebtedness.
            get
            {
                return $"<p>Anschaffungen werden häufig über Konsumenten- oder Dispositionskredite realisiert, um Aufschub durch langfristige Ansparvorgänge zu umgehen. Kredite dieser Art sind vergleichsweise teuer und von kurzer Laufzeit; sie haben also wegen hoher Raten erheblichen Einfluss auf die Liquidität des Haushaltes und müssen sorgfältig beobachtet werden.</p><p>Die Finanzierbarkeit der Annuitäten beruht meist allein auf dem verfügbaren Einkommen, da typischerweise die Art der Anschaffungen eine Ablösung des Kredites durch Verkauf ausschließt. Außerdem ist die Bedienung der Kredite stets durch unvorhergesehen Ereignisse(Scheidung, Einkommensverlust durch Krankheit oder Arbeitsplatzverlust gefährdet.</p><p>Der angesetzte Schwellenwert reduziert das Risiko der Überschuldung des Haushalts.</p>";
            }
        }

        // RF18_KurfristigerLiquiditätsengpass
        public string RF18_KurfristigerLiquiditätsengpass
        {
            // Short-term liquidity reserve: a quickly available sum kept separate from everyday
            // money so that provision measures can continue. An unused credit line also works but
            // costs interest, and volatile investments are unsuitable for this purpose.
            get
            {
                return $"<p>Kurzfristiger Kapitalbedarf, ausgelöst zum Beispiel durch notwendige Reparaturen oder Ersatzbeschaffungen, kann jederzeit eintreten. Damit Vorsorgemaßnahmen unter dem plötzlichen Liquiditätsbedarf nicht leiden und aufrechterhalten werden können, sollte ein ausreichend bemessener, schnell verfügbarer Vermögenswert zurückgelegt werden. Auch eine nicht anderweitig eingeplante Kreditlinie (etwa ein Dispo-Kredit) eignet sich hierzu, sie kann allerdings im Falle einer Inanspruchnahme zu hohen Zinskosten führen.</p><p>Die Bildung einer solchen Rücklage kann auch bezogen auf einzelne, exponierte Tatbestände bezogen werden, etwa die Ersatzbeschaffung eines bestimmten Haushaltsgerätes oder des Autos. Sie ist vom sonstigen Geldverkehr zu trennen, um unbeabsichtigtes Aufzehren zu vermeiden. Zu diesem Zweck sind Sparvorgänge in potenziell Anlageformen mit unsicheren Renditeverläufen (z. B. Aktien wegen des Risikos von Kursschwankungen) naturgemäß eher ungeeignet.</p>";
            }
        }

        // RF27_Liquiditaetsreserve
        public string RF27_Liquiditaetsreserve
        {
            // Shown for the liquidity-reserve topic. It argues that repairs and replacements
            // should be funded by savings rather than the reserve. It is a separate literal from
            // the replacement-investment text, so changing one does not change the other.
            get
            {
                return $"<p>Gegenstände des täglichen Gebrauchs sind naturgemäß Abnutzung und Defektrisiko unterworfen und müssen gelegentlich repariert oder ersetzt werden. Reparaturen und Ersatzbeschaffungen sollen grundsätzlich nicht aus der Liquiditätsreserve bestritten werden. Insbesondere bei größeren Werten (zum Beispiel dem Auto) oder wenn die Gebrauchsgüter der beruflichen Tätigkeit dienen, ist Vorsorge in Form von Rücklagen wichtig, damit die Liquidität des Haushalts jederzeit ungefährdet ist.</p><p>Oft sind der fragliche Zeitpunkt und die Höhe des erforderlichen Betrages zu kalkulieren oder wenigstens zu schätzen, so dass man über zielgerichtetes Sparen Rücklagen aufbauen kann, sofern nicht bereits vorhandene Beträge zur Verfügung stehen.</p>";
            }
        }
    }
}

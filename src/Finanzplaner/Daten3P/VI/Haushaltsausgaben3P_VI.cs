/*
 * Holds a household's monthly expenses as seventeen separate payment entries and copies them into
 * and out of a kern BedarfLiquiditaet object. ConvertToKern pushes each non-null entry into the
 * matching kern field. ConvertFromKern does the reverse: it replaces every entry with a fresh
 * instance filled from the kern object and returns the same instance. Both directions hand the
 * shared Fall_3PHelper to each entry's own conversion, so the per-payment logic lives in
 * BedarfLiquiditaetZahlung3P_VI. After a ConvertFromKern with a non-null source, all entries are
 * non-null, so a following ConvertToKern writes every kern field.
 */
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// One monthly expense category per property, each converted to and from the kern liquidity
    /// model. Every property carries the label, menu path and description shown for it, and all are
    /// marked for the MIRINIA comparison.
    /// </summary>
    public sealed class Haushaltsausgaben3P_VI :
        IConvertibleToKern<BedarfLiquiditaet>,
        IConvertibleToKern<BedarfLiquiditaet, Fall_3PHelper>,
        IConvertibleFromKern<BedarfLiquiditaet, Haushaltsausgaben3P_VI>,
        IConvertibleFromKern<BedarfLiquiditaet, Haushaltsausgaben3P_VI, Fall_3PHelper>
    {
        /// <summary>
        /// Each PfadGUI joins its menu levels with " | ", and its last level groups the entries:
        /// this one and Nebenkosten fall under "Ausgaben Wohnen". DatenTyp holds the payment type's
        /// name without the _VI suffix that the property type carries.
        /// </summary>
        [Fall3PProp(NameGUI = "Wohnen (Miete / Eigenheimfinanzierung)", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen", Kommentar = "Die Wohnkosten (Miete/Eigenheimfinanzierung).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Wohnen { get; set; }

        [Fall3PProp(NameGUI = "Nebenkosten Wohnen (inkl. Strom, Wasser, ...)", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen", Kommentar = "Die Wohnnebenkosten (Strom, Wasser, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Nebenkosten { get; set; }

        /// <summary>
        /// LebenshaltungskostenSelbst sits under "Ausgaben Konsum" together with the children's
        /// costs, Mobilitaet, Urlaub and Hobbys. It is not listed under a separate living-costs
        /// group.
        /// </summary>
        [Fall3PProp(NameGUI = "Lebenshaltungskosten Selbst (Lebensmittel, Kleidung, Gesundheit, ...)", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum", Kommentar = "Die allgemeinen Lebenshaltungskosten (Lebensmittel, Kleidung, Gesundheit, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI LebenshaltungskostenSelbst { get; set; }

        [Fall3PProp(NameGUI = "Lebenshaltungskosten Kinder", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum", Kommentar = "Die Lebenshaltungskosten für die Kinder.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI LebenshaltungskostenKinder { get; set; }

        [Fall3PProp(NameGUI = "Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...)", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum", Kommentar = "Alle Kosten zum Thema Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...).", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Mobilitaet { get; set; }

        /// <summary>
        /// Krankenversicherungskosten is the only entry whose menu path ends in "Ausgaben
        /// Krankenversicherung".
        /// </summary>
        [Fall3PProp(NameGUI = "Zusätzliche Krankenversicherungskosten", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Krankenversicherung", Kommentar = "Die zusätzlichen Krankenversicherungskosten.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Krankenversicherungskosten { get; set; }

        [Fall3PProp(NameGUI = "Urlaub", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum", Kommentar = "Die üblichen Ausgaben im Zusammenhang mit Urlaub.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Urlaub { get; set; }

        [Fall3PProp(NameGUI = "Hobbys", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum", Kommentar = "Die Kosten für Hobbys.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Hobbys { get; set; }

        /// <summary>
        /// This entry and every property declared after it share the "Sonstige Ausgaben" menu
        /// level.
        /// </summary>
        [Fall3PProp(NameGUI = "Ansparraten kurz- bis mittelfristig", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Die Ausgaben für kurz- und mittelfristige Sparprozesse.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI AnsparratenKurzMittelfristig { get; set; }

        [Fall3PProp(NameGUI = "Ansparraten Altersvorsorge", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "die monatliche durchschnittlichen Beiträge für die Altersvorsorgeversicherungen.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI AnsparratenAltersvorsorge { get; set; }

        [Fall3PProp(NameGUI = "Unterhaltsverpflichtungen", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Unterhaltsverpflichtungen", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Unterhaltsverpflichtungen { get; set; }

        [Fall3PProp(NameGUI = "Sachversicherungen", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Alle Beiträge zu Sach- und Haftpflichtversicherungen.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Sachversicherungen { get; set; }

        [Fall3PProp(NameGUI = "Personenversicherungen", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Alle Beiträge zu Personenversicherungen.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Personenversicherungen { get; set; }

        [Fall3PProp(NameGUI = "Sonstige Raten für Darlehen oder Belastungen", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Alle Zahlungen zur Tilgung von Krediten und anderen Verbindlichkeiten.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI DarlehenVerbindlichkeiten { get; set; }

        [Fall3PProp(NameGUI = "Bewirtschaftungskosten Fremdgenutzte Immobilie", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Die Bewirtschaftungskosten von fremdgenutzten Immobilien.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI BewirtschaftungskostenFremdgenutzteImmobilie { get; set; }

        /// <summary>
        /// Konsum has the same text in NameGUI and Kommentar. On the kern side it is paired with
        /// SummeAusgabenKosum rather than with a field named Konsum, in both conversion directions.
        /// </summary>
        [Fall3PProp(NameGUI = "Konsumausgaben", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Konsumausgaben", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI Konsum { get; set; }

        [Fall3PProp(NameGUI = "Sonstige regelmäßigen Ausgaben", PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben", Kommentar = "Alle weiteren regelmäßigen Ausgaben.", DatenTyp = "BedarfLiquiditaetZahlung3P", UseForComparisonMIRINIA = true)]
        public BedarfLiquiditaetZahlung3P_VI SonstigeAusgaben { get; set; }

        /// <summary>
        /// Writes into the caller's kern object rather than returning a new one. A property left
        /// null here leaves its kern field as it was. For example, with Urlaub null,
        /// bedarfLiquiditaet.Urlaub keeps whatever value it held before the call.
        /// </summary>
        public void ConvertToKern(BedarfLiquiditaet bedarfLiquiditaet,
            Fall_3PHelper helper)
        {
            // A null target makes the whole call a no-op, so none of the entries is converted or
            // touched.
            if (bedarfLiquiditaet == null)
                return;

            // The null-conditional operator on each entry is what lets a partly filled object be
            // converted: only the categories that are set get written. The order of these calls
            // differs from the property order, because Sachversicherungen and
            // Personenversicherungen come before Unterhaltsverpflichtungen. Each call writes its
            // own kern field, though.
            Wohnen?.ConvertToKern(bedarfLiquiditaet.Wohnen, helper);
            Nebenkosten?.ConvertToKern(bedarfLiquiditaet.Nebenkosten, helper);
            LebenshaltungskostenSelbst?.ConvertToKern(bedarfLiquiditaet.LebenshaltungskostenSelbst, helper);
            LebenshaltungskostenKinder?.ConvertToKern(bedarfLiquiditaet.LebenshaltungskostenKinder, helper);
            Mobilitaet?.ConvertToKern(bedarfLiquiditaet.Mobilitaet, helper);
            Krankenversicherungskosten?.ConvertToKern(bedarfLiquiditaet.Krankenversicherungskosten, helper);
            Urlaub?.ConvertToKern(bedarfLiquiditaet.Urlaub, helper);
            Hobbys?.ConvertToKern(bedarfLiquiditaet.Hobbys, helper);
            AnsparratenKurzMittelfristig?.ConvertToKern(bedarfLiquiditaet.AnsparratenKurzMittelfristig, helper);
            AnsparratenAltersvorsorge?.ConvertToKern(bedarfLiquiditaet.AnsparratenAltersvorsorge, helper);
            Sachversicherungen?.ConvertToKern(bedarfLiquiditaet.Sachversicherungen, helper);
            Personenversicherungen?.ConvertToKern(bedarfLiquiditaet.Personenversicherungen, helper);
            Unterhaltsverpflichtungen?.ConvertToKern(bedarfLiquiditaet.Unterhaltsverpflichtungen, helper);
            DarlehenVerbindlichkeiten?.ConvertToKern(bedarfLiquiditaet.DarlehenVerbindlichkeiten, helper);
            BewirtschaftungskostenFremdgenutzteImmobilie?.ConvertToKern(bedarfLiquiditaet.BewirtschaftungskostenFremdgenutzteImmobilie, helper);
            // The kern field is spelled SummeAusgabenKosum. A search for a Konsum field on
            // BedarfLiquiditaet will not find the counterpart of this entry.
            Konsum?.ConvertToKern(bedarfLiquiditaet.SummeAusgabenKosum, helper);
            SonstigeAusgaben?.ConvertToKern(bedarfLiquiditaet.SonstigeAusgaben, helper);
        }

        /// <summary>
        /// Fills this instance in place and returns it, so the caller's object and the result are
        /// the same reference. With a non-null source, any entries set before the call are
        /// discarded and replaced.
        /// </summary>
        public Haushaltsausgaben3P_VI ConvertFromKern(BedarfLiquiditaet bedarfLiquiditaet, Fall_3PHelper helper)
        {
            // Returning null on a null source leaves every existing property of this instance
            // unchanged. The caller therefore gets null back while the object still holds its
            // earlier entries.
            if (bedarfLiquiditaet == null)
                return null;

            // All seventeen entries are created before any conversion starts. This guarantees
            // every property is non-null once the method returns, even if the matching kern field
            // carries no data.
            Wohnen = new BedarfLiquiditaetZahlung3P_VI();
            Nebenkosten = new BedarfLiquiditaetZahlung3P_VI();
            LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_VI();
            LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_VI();
            Mobilitaet = new BedarfLiquiditaetZahlung3P_VI();
            Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_VI();
            Urlaub = new BedarfLiquiditaetZahlung3P_VI();
            Hobbys = new BedarfLiquiditaetZahlung3P_VI();
            AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_VI();
            AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_VI();
            Sachversicherungen = new BedarfLiquiditaetZahlung3P_VI();
            Personenversicherungen = new BedarfLiquiditaetZahlung3P_VI();
            Unterhaltsverpflichtungen = new BedarfLiquiditaetZahlung3P_VI();
            DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_VI();
            BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_VI();
            Konsum = new BedarfLiquiditaetZahlung3P_VI();
            SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_VI();            

            // Each entry converts itself from the kern field of the same category and gets the
            // same helper. Their return values are not used here, whether or not the call is
            // prefixed with a discard.
            Wohnen.ConvertFromKern(bedarfLiquiditaet.Wohnen, helper);
            Nebenkosten.ConvertFromKern(bedarfLiquiditaet.Nebenkosten, helper);
            _ = LebenshaltungskostenSelbst.ConvertFromKern(bedarfLiquiditaet.LebenshaltungskostenSelbst, helper);
            _ = LebenshaltungskostenKinder.ConvertFromKern(bedarfLiquiditaet.LebenshaltungskostenKinder, helper);
            _ = Mobilitaet.ConvertFromKern(bedarfLiquiditaet.Mobilitaet, helper);
            Krankenversicherungskosten.ConvertFromKern(bedarfLiquiditaet.Krankenversicherungskosten, helper);
            Urlaub.ConvertFromKern(bedarfLiquiditaet.Urlaub, helper);
            Hobbys.ConvertFromKern(bedarfLiquiditaet.Hobbys, helper);
            AnsparratenKurzMittelfristig.ConvertFromKern(bedarfLiquiditaet.AnsparratenKurzMittelfristig, helper);
            _ = AnsparratenAltersvorsorge.ConvertFromKern(bedarfLiquiditaet.AnsparratenAltersvorsorge, helper);
            _ = Sachversicherungen.ConvertFromKern(bedarfLiquiditaet.Sachversicherungen, helper);
            Personenversicherungen.ConvertFromKern(bedarfLiquiditaet.Personenversicherungen, helper);
            Unterhaltsverpflichtungen.ConvertFromKern(bedarfLiquiditaet.Unterhaltsverpflichtungen, helper);
            DarlehenVerbindlichkeiten.ConvertFromKern(bedarfLiquiditaet.DarlehenVerbindlichkeiten, helper);
            BewirtschaftungskostenFremdgenutzteImmobilie.ConvertFromKern(bedarfLiquiditaet.BewirtschaftungskostenFremdgenutzteImmobilie, helper);
            // The reverse of the Konsum mapping in ConvertToKern: the entry is filled from
            // SummeAusgabenKosum, so a round trip through the kern object keeps this value in the
            // same field.
            _ = Konsum.ConvertFromKern(bedarfLiquiditaet.SummeAusgabenKosum, helper);
            _ = SonstigeAusgaben.ConvertFromKern(bedarfLiquiditaet.SonstigeAusgaben, helper);

            // Returning this satisfies IConvertibleFromKern's result type and allows chaining such
            // as new Haushaltsausgaben3P_VI().ConvertFromKern(source, helper).
            return this;
        }
    }
}

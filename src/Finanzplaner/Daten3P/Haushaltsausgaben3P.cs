
/*
 * Holds a household's regular monthly expenses as sixteen separately settable entries of type
 * BedarfLiquiditaetZahlung3P, with no calculation of its own. Each entry is a private field behind
 * a plain get/set property. Each property carries a Fall3PProp attribute whose strings give a
 * display name, a pipe-separated path, a description and the type name. The properties share no
 * state and need no particular call order, so entries can be filled in or read in any sequence.
 */
namespace Finanzplaner.Daten3P
{
	/// <summary>
	/// The class is sealed, so these sixteen entries are its whole shape. A new expense category
	/// means adding a field, a property and its attribute here.
	/// </summary>
	public sealed class Haushaltsausgaben3P
    {
        /// <summary>
        /// The constructor assigns nothing, so every entry holds the default value of
        /// BedarfLiquiditaetZahlung3P until its setter is called. Code that reads a property must
        /// handle an entry that was never assigned.
        /// </summary>
        public Haushaltsausgaben3P()
        {
        }

		/// <summary>
		/// Each backing field is read and written only by its own property; no other member of the
		/// class touches it, so entries never influence one another.
		/// </summary>
		private BedarfLiquiditaetZahlung3P wohnen;

		private BedarfLiquiditaetZahlung3P nebenkosten;

		private BedarfLiquiditaetZahlung3P lebenshaltungskostenSelbst;

		private BedarfLiquiditaetZahlung3P lebenshaltungskostenKinder;

		private BedarfLiquiditaetZahlung3P mobilitaet;

		private BedarfLiquiditaetZahlung3P krankenversicherungskosten;

		private BedarfLiquiditaetZahlung3P urlaub;

		private BedarfLiquiditaetZahlung3P hobbys;

		private BedarfLiquiditaetZahlung3P ansparratenKurzMittelfristig;

		private BedarfLiquiditaetZahlung3P ansparratenAltersvorsorge;

		private BedarfLiquiditaetZahlung3P sachversicherungen;

		private BedarfLiquiditaetZahlung3P personenversicherungen;

		private BedarfLiquiditaetZahlung3P darlehenVerbindlichkeiten;

		private BedarfLiquiditaetZahlung3P bewirtschaftungskostenFremdgenutzteImmobilie;

		private BedarfLiquiditaetZahlung3P konsum;

		private BedarfLiquiditaetZahlung3P sonstigeAusgaben;

		/// <summary>
		/// The last segment of each PfadGUI groups the entries: Wohnen and Nebenkosten fall under
		/// "Ausgaben Wohnen", and living, mobility, holiday and hobby costs fall under "Ausgaben
		/// Konsum". Health insurance extras stand alone under "Ausgaben Krankenversicherung", and
		/// savings, insurances, loans and rented-out property costs fall under "Sonstige Ausgaben".
		/// In every attribute here DatenTyp spells out the property's type name as text, so
		/// changing a property's type means editing this string as well.
		/// </summary>
		[Fall3PProp(NameGUI = "Wohnen (Miete / Eigenheimfinanzierung)",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen",
            Kommentar = "Die Wohnkosten (Miete/Eigenheimfinanzierung).",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Wohnen
        {
            get { return wohnen; }
            // The setter stores the given value as it is, with no range or consistency check, so
            // the last assignment wins.
            set { wohnen = value; }
        }

        /// <summary>
        /// Nebenkosten uses exactly the same path as Wohnen, so both sit under one heading while
        /// remaining two independent values.
        /// </summary>
        [Fall3PProp(NameGUI = "Nebenkosten Wohnen (inkl. Strom, Wasser, ...)",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Wohnen",
            Kommentar = "Die Wohnnebenkosten (Strom, Wasser, ...).",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Nebenkosten
        {
            get { return nebenkosten; }
            set { nebenkosten = value; }
        }

        /// <summary>
        /// The path labels these amounts as today's monthly expenses, but the property stores no
        /// period and converts nothing. Any yearly or one-off figure must be turned into a monthly
        /// one before it is assigned here.
        /// </summary>
        [Fall3PProp(NameGUI = "Lebenshaltungskosten Selbst (Lebensmittel, Kleidung, Gesundheit, ...)",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
            Kommentar = "Die allgemeinen Lebenshaltungskosten (Lebensmittel, Kleidung, Gesundheit, ...).",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P LebenshaltungskostenSelbst
        {
            get { return lebenshaltungskostenSelbst; }
            set { lebenshaltungskostenSelbst = value; }
        }

        /// <summary>
        /// This entry is kept apart from LebenshaltungskostenSelbst under the same path, so the
        /// household's own costs and the children's costs can be set and read separately.
        /// </summary>
        [Fall3PProp(NameGUI = "Lebenshaltungskosten Kinder",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
            Kommentar = "Die Lebenshaltungskosten für die Kinder.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P LebenshaltungskostenKinder
        {
            get { return lebenshaltungskostenKinder; }
            set { lebenshaltungskostenKinder = value; }
        }

        /// <summary>
        /// The description lumps vehicle, ticket and vehicle insurance costs into this single
        /// entry. Motor insurance therefore belongs here rather than in Sachversicherungen.
        /// </summary>
        [Fall3PProp(NameGUI = "Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...)",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
            Kommentar = "Alle Kosten zum Thema Mobilität (KFZ, Fahrkarten, KFZ-Versicherung, ...).",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Mobilitaet
        {
            get { return mobilitaet; }
            set { mobilitaet = value; }
        }

        /// <summary>
        /// Krankenversicherungskosten is the only entry whose path ends in "Ausgaben
        /// Krankenversicherung", so it forms a group of its own.
        /// </summary>
        [Fall3PProp(NameGUI = "Zusätzliche Krankenversicherungskosten",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Krankenversicherung",
            Kommentar = "Die zusätzlichen Krankenversicherungskosten.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Krankenversicherungskosten
        {
            get { return krankenversicherungskosten; }
            set { krankenversicherungskosten = value; }
        }

        [Fall3PProp(NameGUI = "Urlaub",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
            Kommentar = "Die üblichen Ausgaben im Zusammenhang mit Urlaub.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Urlaub
        {
            get { return urlaub; }
            set { urlaub = value; }
        }

        [Fall3PProp(NameGUI = "Hobbys",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Ausgaben Konsum",
            Kommentar = "Die Kosten für Hobbys.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Hobbys
        {
            get { return hobbys; }
            set { hobbys = value; }
        }


        /// <summary>
        /// The two savings entries separate short- to medium-term saving from retirement saving,
        /// and both are listed as expenses rather than as assets.
        /// </summary>
        [Fall3PProp(NameGUI = "Ansparraten kurz- bis mittelfristig",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Die Ausgaben für kurz- und mittelfristige Sparprozesse.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P AnsparratenKurzMittelfristig
        {
            get { return ansparratenKurzMittelfristig; }
            set { ansparratenKurzMittelfristig = value; }
        }

        [Fall3PProp(NameGUI = "Ansparraten Altersvorsorge",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "die monatliche durchschnittlichen Beiträge für die Altersvorsorgeversicherungen.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P AnsparratenAltersvorsorge
        {
            get { return ansparratenAltersvorsorge; }
            set { ansparratenAltersvorsorge = value; }
        }

        /// <summary>
        /// Sachversicherungen and Personenversicherungen split insurance premiums by kind: property
        /// and liability cover here, cover on persons in the next entry.
        /// </summary>
        [Fall3PProp(NameGUI = "Sachversicherungen",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Alle Beiträge zu Sach- und Haftpflichtversicherungen.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Sachversicherungen
        {
            get { return sachversicherungen; }
            set { sachversicherungen = value; }
        }

        [Fall3PProp(NameGUI = "Personenversicherungen",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Alle Beiträge zu Personenversicherungen.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Personenversicherungen
        {
            get { return personenversicherungen; }
            set { personenversicherungen = value; }
        }

        /// <summary>
        /// Loan and other liability repayments are held as one combined entry, with no split into
        /// interest and principal.
        /// </summary>
        [Fall3PProp(NameGUI = "Sonstige Raten für Darlehen oder Belastungen",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Alle Zahlungen zur Tilgung von Krediten und anderen Verbindlichkeiten.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P DarlehenVerbindlichkeiten
        {
            get { return darlehenVerbindlichkeiten; }
            set { darlehenVerbindlichkeiten = value; }
        }

        /// <summary>
        /// Management costs for property used by others are kept apart from Wohnen and Nebenkosten,
        /// which cover the household's own home.
        /// </summary>
        [Fall3PProp(NameGUI = "Bewirtschaftungskosten Fremdgenutzte Immobilie",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Die Bewirtschaftungskosten von fremdgenutzten Immobilien.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P BewirtschaftungskostenFremdgenutzteImmobilie
        {
            get { return bewirtschaftungskostenFremdgenutzteImmobilie; }
            set { bewirtschaftungskostenFremdgenutzteImmobilie = value; }
        }

        [Fall3PProp(NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P Konsum
        {
            get { return konsum; }
            set { konsum = value; }
        }

        /// <summary>
        /// SonstigeAusgaben is the catch-all for regular expenses that fit none of the other
        /// fifteen entries. Putting an amount here as well as in a specific entry would count it
        /// twice wherever the entries are added up.
        /// </summary>
        [Fall3PProp(NameGUI = "Sonstige regelmäßigen Ausgaben",
            PfadGUI = "Einnahmen / Ausgaben |  1. regelmäßige Haushaltseinnahmen / -ausgaben | Ausgaben heute (monatlich) | Sonstige Ausgaben",
            Kommentar = "Alle weiteren regelmäßigen Ausgaben.",
            DatenTyp = "BedarfLiquiditaetZahlung3P")]
        public BedarfLiquiditaetZahlung3P SonstigeAusgaben
        {
            // Like every getter in the class, this returns the stored field directly and computes
            // nothing from the other entries.
            get { return sonstigeAusgaben; }
            set { sonstigeAusgaben = value; }
        }

       
    }
}

namespace Finanzplaner.Schnittstellen.Middleware
{
    /// <summary>
    /// Ein Eintrag der Zuordnungstabelle von Vertragsarten der Middleware zu Sparten/Arten des Falls:
    /// eine Sach-/Personenversicherung, eine Vorsorge (Altersvorsorge oder Geldanlage), eine
    /// Beteiligung oder ein Darlehen. IsMapped = false markiert Vertragsarten, die bekannt sind,
    /// aber nicht übernommen werden.
    /// </summary>
    internal sealed class Entry
    {
        public Entry(eVersicherungssparte versicherungssparte, bool isMapped)
        {
            Type = eEntryType.Versicherung;
            Versicherungssparte = versicherungssparte;
            IsMapped = isMapped;
        }

        /// <summary>
        /// Eine Altersvorsorge wird zu <see cref="eEntryType.Vorsorge"/>, jede andere Vorsorgeart zu
        /// <see cref="eEntryType.Geldanlage"/>.
        /// </summary>
        public Entry(eVorsorgeart vorsorgeart, bool isMapped)
        {
            Type = Vorsorge.IsAltersvorsorgeart(vorsorgeart) ? eEntryType.Vorsorge : eEntryType.Geldanlage;
            Vorsorgeart = vorsorgeart;
            IsMapped = isMapped;
        }

        public Entry(eBeteiligungsart beteiligungsart, bool isMapped)
        {
            Type = eEntryType.Beteiligung;
            Beteiligungsart = beteiligungsart;
            IsMapped = isMapped;
        }

        public Entry(eDarlehenTyp darlehenTyp, bool isMapped)
        {
            Type = eEntryType.Darlehen;
            DarlehenTyp = darlehenTyp;
            IsMapped = isMapped;
        }

        public eEntryType Type { get; }

        public bool IsMapped { get; }

        public eVersicherungssparte Versicherungssparte { get; }

        public eVorsorgeart Vorsorgeart { get; }

        public eBeteiligungsart Beteiligungsart { get; }

        public eDarlehenTyp DarlehenTyp { get; }
    }
}

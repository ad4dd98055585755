namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Zeile der Tabelle zur Bewertung einer lebenslänglichen Nutzung oder Leistung (§ 14 Abs. 1
    /// BewG): das vollendete Lebensalter und je Geschlecht die durchschnittliche Lebenserwartung und der
    /// Kapitalwert (Vervielfältiger) für einen Jahresbetrag von einem Euro.
    /// </summary>
    public sealed class LebenslangeLeistungenEintrag
    {
        public LebenslangeLeistungenEintrag()
        {
            Maenner = new LebenslangeLeistungenErgebnis();
            Frauen = new LebenslangeLeistungenErgebnis();
        }

        public int Alter { get; set; }

        public LebenslangeLeistungenErgebnis Maenner { get; set; }

        public LebenslangeLeistungenErgebnis Frauen { get; set; }
    }
}

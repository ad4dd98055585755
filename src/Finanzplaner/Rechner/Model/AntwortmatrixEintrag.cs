namespace Finanzplaner.Rechner.Model
{
    /// <summary>
    /// Eine Zeile der Antwortmatrix des Anforderungsprofils: zu Frage ID und Antwort die Bewertung
    /// der sechs Produktspalten (Basisrente, Direktversicherung, Unterstützungskasse, Riester,
    /// Leibrente, Investmentanlage). Die Stufen werden als 0 = unbekannt, 1 = nicht erfüllt,
    /// 2 = bedingt erfüllt, 3 = erfüllt angegeben.
    /// </summary>
    internal sealed class AntwortmatrixEintrag
    {
        public AntwortmatrixEintrag(int id, string antwort, eAntwortAnforderungsprofil antwortTyp,
            int basisRente, int direktversicherung, int uKasse, int riester, int leibrente, int investment)
        {
            ID = id;
            Antwort = antwort;
            AntwortTyp = antwortTyp;
            IstErfuellt_Spalte = new[]
            {
                Bewertung(basisRente), Bewertung(direktversicherung), Bewertung(uKasse),
                Bewertung(riester), Bewertung(leibrente), Bewertung(investment)
            };
        }

        /// <summary>Nummer der Frage.</summary>
        public int ID { get; private set; }

        /// <summary>Antworttext, wie ihn der Antwort-Konverter liefert.</summary>
        public string Antwort { get; private set; }

        public eAntwortAnforderungsprofil AntwortTyp { get; private set; }

        /// <summary>Bewertung je Produktspalte, Index 0 bis 5.</summary>
        public eErgebnisAnforderungsprofil[] IstErfuellt_Spalte { get; private set; }

        private static eErgebnisAnforderungsprofil Bewertung(int stufe)
        {
            switch (stufe)
            {
                case 1: return eErgebnisAnforderungsprofil.nichtErfuellt;
                case 2: return eErgebnisAnforderungsprofil.Bedingt;
                case 3: return eErgebnisAnforderungsprofil.Erfuellt;
                default: return eErgebnisAnforderungsprofil.Unbekannt;
            }
        }
    }
}

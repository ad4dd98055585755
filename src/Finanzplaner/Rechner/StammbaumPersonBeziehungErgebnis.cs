/*
 * Plain result container for one relationship, holding BeideErbenOderErblasser, Erbfolgerelevant,
 * ErbfolgerelevantsKettennummer and the fpColor Linienfarbe as simple get/set values. It raises no
 * change notifications, and its constructor leaves every field at its default. Erbfolgerelevant is
 * the key StammbaumPersonBeziehung.CompareTo sorts on.
 */
using Finanzplaner.Allgemein;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    public class StammbaumPersonBeziehungErgebnis
    {
        bool _BeideErbenOderErblasser;
        bool _Erbfolgerelevant;
        int _ErbfolgerelevantsKettennummer;
        fpColor _Linienfarbe;

        public StammbaumPersonBeziehungErgebnis()
        {
        }

        public bool BeideErbenOderErblasser
        {
            get => _BeideErbenOderErblasser;
            set => _BeideErbenOderErblasser = value;
        }

        public bool Erbfolgerelevant
        {
            get => _Erbfolgerelevant;
            set => _Erbfolgerelevant = value;
        }

        public int ErbfolgerelevantsKettennummer
        {
            get => _ErbfolgerelevantsKettennummer;
            set => _ErbfolgerelevantsKettennummer = value;
        }

        public fpColor Linienfarbe
        {
            get => _Linienfarbe;
            set => _Linienfarbe = value;
        }
    }
}

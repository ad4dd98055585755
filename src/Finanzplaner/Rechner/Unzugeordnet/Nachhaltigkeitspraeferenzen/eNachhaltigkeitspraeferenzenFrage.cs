/*
 * Questionnaire steps numbered 0 to 7. Finish is 9999, so it sorts after every question numbered
 * below that.
 */
namespace Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen
{
    public enum eNachhaltigkeitspraeferenzenFrage
    {
        Frage0Einstieg = 0,
        Frage1NachhaltigkeitBeruecksichtigen = 1,
        Frage2Schwerpunkte = 2,
        Frage3EinzelthemenFavorisieren = 3,
        Frage4Intensivitaet = 4,
        Frage5Anteile = 5,
        Frage6Unternehmenauswahl = 6,
        Frage7Ausschluss = 7,
        Finish = 9999,
    }
}

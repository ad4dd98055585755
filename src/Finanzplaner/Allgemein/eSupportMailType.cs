namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Support request categories; the member names are lowercase identifiers used as they stand.
    /// The screens, supportmailer and mailer name the same eight categories differently; those
    /// names follow as aliases of the same values.
    /// </summary>
    public enum eSupportMailType
    {
        result_help,
        vorschlag_help,
        tech_problem,
        frage_berechnung,
        frage_produkt,
        crash,
        druck,
        druck_crash,

        // Names of the screens (HelpResultViewModel, MainWindow "Fall senden").
        Hilfe = result_help,
        Vorschlag = vorschlag_help,
        Fall = druck,

        // Names of supportmailer (same order as above).
        SUPPORT_MAIL_HILFE = result_help,
        SUPPPORT_MAIL_VORSCHLAG = vorschlag_help,
        SUPPPORT_MAIL_NORMAL_UDE = tech_problem,
        SUPPPORT_MAIL_BERECHNUNG = frage_berechnung,
        SUPPPORT_MAIL_PRODUKT = frage_produkt,
        SUPPPORT_MAIL_ABSTURZ = crash,
        SUPPPORT_MAIL_STRESS_FUER_STS = druck,
        SUPPPORT_MAIL_DRUCKABSTURZ = druck_crash,

        // Names of mailer.
        FrageSonstiges = result_help,
        VerbesserungsVorschlag = vorschlag_help,
        TechnischesProblem = tech_problem,
        FrageBerechnung = frage_berechnung,
        FrageProdukt = frage_produkt,
        AbsturzProgramm = crash,
        FrageDruck = druck,
        AbsturzDruck = druck_crash
    }
}

/*
 * Numbered license kinds: eLicenses lists the individual licenses and add-ons. eLicenseTypeOnline
 * and eLizenzartOnline hold the same six license types with identical numbers. Every member has an
 * explicit value, so a stored or transmitted number keeps its meaning whatever the order of
 * declaration.
 */
namespace Finanzplaner.SharedEnums.Enums
{
    /// <summary>
    /// Starts at 1, so a default zero value matches no named member.
    /// </summary>
    public enum eLicenseTypeOnline
    {
        Kauflizenz = 1,
        Freilizenz = 2,
        Unternehmenslizenz = 3,
        Demo = 4,
        Schulungslizenz = 5,
        Entwicklerlizenz = 6,

    }

    /// <summary>
    /// Lizenzarten
    /// </summary>
    public enum eLicenses
    {
        /// <summary>
        /// Values run without gaps from 0 to 39, so a new member takes the next unused number, 40.
        /// </summary>
        StarterBiomRisiken = 0,
        // ReSharper disable once InconsistentNaming
        StarterFinanzanalyse = 1,
        BusinessBRFA = 2,
        StarterFoerderrechner = 3,
        StarterRuhestandsplanung = 4,
        BusinessFAFR = 5,
        BusinessBRFR = 6,
        Dummy = 7,
        DemoAll_20191001 = 8,
        DemoAll_20200201 = 9, // outdated
        ProfessionalFABRFR = 10,
        ProfessionalFABRRS = 11,
        ProfessionalFAFRRS = 12,
        ProfessionalBRFRRS = 13,
        PremiumFABRFRRS = 14,
        AddOnImmobilienFinanzierung = 15,
        AddOnGenerationenberatung = 16,
        BusinessBRRS = 17,
        BusinessFARS = 18,
        BusinessFRRS = 19,
        AddOnAnlagestrategie = 20,
        AddOnFA = 21,
        AddOnBR = 22,
        AddOnRS = 23,
        AddOnFR = 24,
        DemoAll_20200801 = 25,
        AddOnControlling = 26,
        DemoAll_20201101 = 27,
        DemoPro_20201201 = 28,

        // Licensing-System 2.0
        Datenerfassung_20210601 = 29,
        Erfassungsstrecke_20210601 = 30,
        Statistik_20210901 = 31,
        AddOn_ELearning_Handling_And_Doing_20211101 = 32,
        AddOn_ELearning_Finanzanalyse_DIN_77230_20211101 = 33,
        AddOn_ELearning_Biometrische_Risiken_20211101 = 34,
        AddOn_ELearning_Foerderrechner_20211101 = 35,
        AddOn_ELearning_Ruhestandsplanung_20211101 = 36,
        AddOn_ELearning_Pruefungsfragen_zur_DIN_20211101 = 37,
        AddOn_ELearning_Premium_20211101 = 38,
        Ultimate_20211101 = 39
    }

    /// <summary>
    /// Mirrors eLicenseTypeOnline member for member, so a numeric cast between the two keeps the
    /// meaning.
    /// </summary>
    public enum eLizenzartOnline
    {
        Kauflizenz = 1,
        Freilizenz = 2,
        Unternehmenslizenz = 3,
        Demo = 4,
        Schulungslizenz = 5,
        Entwicklerlizenz = 6
    }
}

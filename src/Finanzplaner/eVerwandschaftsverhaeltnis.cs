/*
 * Lists how a person is related to oneself, from oneself and close family through in-laws, step
 * relations and former partners to a catch-all. Each member carries a German label attached by
 * StringValue. The numbers run from 0 to 37 without gaps, and the explicit values keep them fixed
 * when members move.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Verwandtschaftsgrade nach § 15 ErbStG
    /// </summary>
    public enum eVerwandschaftsverhaeltnis
    {
        /// <summary>
        /// ManSelbst is 0, so an unset relationship means the person themself and not Sonstige
        /// (37).
        /// </summary>
        [StringValue("Man selbst")]
        ManSelbst = 0,
        [StringValue("Ehegatte")]
        Ehegatte = 1,
        [StringValue("Lebenspartner")]
        Eingetragener_Lebenspartner = 2,
        [StringValue("Kind")]
        Kind = 3,
        /// <summary>
        /// A grandchild whose parent has died is a separate member from Enkel, so catching every
        /// grandchild needs both values.
        /// </summary>
        [StringValue("Enkel (Kind eines verstorbenen Kindes)")]
        EnkelElternVerstorben = 4,
        [StringValue("Enkel")]
        Enkel = 5,
        [StringValue("Schwieger-Enkelsohn")]
        Schwiegerenkel = 6,
        [StringValue("Urenkel")]
        Urenkel = 7,
        [StringValue("Schwieger-Urenkelsohn")]
        Schwieger_Urenkel = 8,
        /// <summary>
        /// The ascending lines start here: Eltern, Großeltern, Urgroßeltern and UrUrgroßeltern take
        /// 9 to 12 in order of distance.
        /// </summary>
        [StringValue("Eltern")]
        Eltern = 9,
        [StringValue("Großeltern")]
        Großeltern = 10,
        [StringValue("Urgroßeltern")]
        Urgroßeltern = 11,
        [StringValue("UrUrgroßeltern")]
        UrUrgroßeltern = 12,
        [StringValue("Geschwister")]
        Geschwister = 13,
        [StringValue("Nichte, Neffe")]
        Nichte_Neffe = 14,
        [StringValue("Schwieger- Nichte, Neffe")]
        Schwieger_Nichte_Neffe = 15,
        [StringValue("Nichte, Neffe 2. Grades")]
        Nichte_Neffe_Grad2 = 16,
        [StringValue("Schwieger Nichte, Neffe 2. Grades")]
        Schwieger_Nichte_Neffe_Grad2 = 17,
        [StringValue("Groß-Nichte, Neffe")]
        GrossNichte_Neffe = 18,
        [StringValue("Schwieger- Groß-Nichte, Neffe")]
        SchwiegerGrossNichte_Neffe = 19,
        [StringValue("Cousine, Cousine")]
        Cousine_Cousine = 20,
        [StringValue("Schwieger Cousine, Cousine")]
        Schwieger_Cousine_Cousine = 21,
        [StringValue("Tante, Onkel")]
        Tante_Onkel = 22,
        [StringValue("Schwieger Tante, Onkel")]
        Schwieger_Tante_Onkel = 23,
        [StringValue("Groß- Tante, Onkel")]
        GrossTante_Onkel = 24,
        [StringValue("Schwieger- Groß- Tante, Onkel")]
        SchwiegerGrossTante_Onkel = 25,
        /// <summary>
        /// The in-law ascending lines repeat that order at 26 to 29, so Schwiegereltern minus
        /// Eltern (26 - 9) gives 17, and each later pair also differs by 17.
        /// </summary>
        [StringValue("Schwiegereltern")]
        Schwiegereltern = 26,
        [StringValue("Schwiegergroßeltern")]
        Schwiegergrosseltern = 27,
        [StringValue("Schwiegerurgroßeltern")]
        Schwiegerurgrosseltern = 28,
        [StringValue("Schwieger-UrUrgroßeltern")]
        Schwiegerururgrosseltern = 29,
        [StringValue("Schweigerkinder")]
        Schwiegerkind = 30,
        [StringValue("Geschiedener Ehegatte")]
        Geschiederner_Ehegatte = 31,
        [StringValue("Stiefeltern")]
        Stiefeltern = 32,
        [StringValue("Stiefkind")]
        Stiefkind = 33,
        [StringValue("Aufgehobene Lebenspartnerschaft")]
        Aufgehobende_Lebenspartnerschaft = 34,
        [StringValue("Schwager, Schwägerin")]
        Schwager = 35,
        [StringValue("Schwippschwager, Schwippschwägerin")]
        SchwippSchwager = 36,
        /// <summary>
        /// Sonstige is the highest value, so a new relationship takes 38 or above and existing
        /// numbers keep their meaning.
        /// </summary>
        [StringValue("Sonstige / Unbekannt")]
        Sonstige = 37,
    }
}

/*
 * Lists the eKrankenversicherung choices, and StringValueAttribute gives each member a text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eKrankenversicherung
    {
        /// <summary>
        /// keineAngabe is value 0, so it is the default of an unset field. keineKrankenversicherung
        /// is a separate last member, value 8.
        /// </summary>
        [StringValueAttribute("keine Angabe")] keineAngabe,
        [StringValueAttribute("Pflichtversichert")] Pflicht,
        [StringValueAttribute("freiwillig gesetzlich")] Freiwillig,
        [StringValueAttribute("Privat versichert")] Privat,
        [StringValueAttribute("selbst Pflichtversichert")] selbstPflichtversichert,
        [StringValueAttribute("freie Heilfürsorge")] freie_Heilfuersorge,
        [StringValueAttribute("Beihilfe mit PKV")] BeihilfeMitPKV,
        [StringValueAttribute("beitragsfr. (Familien-)Mitversicherung")] FamilienMitversicherung,
        [StringValueAttribute("keine Krankenversicherung")] keineKrankenversicherung
    }
}

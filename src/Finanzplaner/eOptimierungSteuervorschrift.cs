/*
 * Lists the eOptimierungSteuervorschrift treatments, and StringValueAttribute gives each member a
 * text. steuerfrei is value 0.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eOptimierungSteuervorschrift
    {
        [StringValueAttribute("steuer-/ sv-frei")] steuerfrei,
        /// <summary>
        /// The four flat-rate members, 15 to 30 percent, take values 1 to 4. The 30% variant with
        /// SV follows at 5.
        /// </summary>
        [StringValueAttribute("AG Pauschalsteuer 15%")] AGPauschStr15,
        [StringValueAttribute("AG Pauschalsteuer 20%")] AGPauschStr20,
        [StringValueAttribute("AG Pauschalsteuer 25%")] AGPauschStr25,
        [StringValueAttribute("AG Pauschalsteuer 30%")] AGPauschStr30,
        [StringValueAttribute("AG Pauschalsteuer 30% + SV")] AGPauschStr30SV,
        [StringValueAttribute("geldwerter Vorteil")] geldwerterVorteil,
        [StringValueAttribute("Nettolohnversteuerung")] Nettolohnversteuerung,
        [StringValueAttribute("Netto Be-/Abzüge")] NettoBeAbzuege
    }
}

using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Darstellungsart bei Tooltip-Anzeige.
    /// </summary>
    public enum eToolTipOption
    {
        /// <summary>
        /// show is 0, so the default is always showing, not hover. The identifier normal displays
        /// "Bei Hover".
        /// </summary>
        [StringValue("Immer anzeigen")]
        show,
        [StringValue("Bei Hover")]
        normal,
        [StringValue("Immer verstecken")]
        hide,

        // The same three settings under the names the text boxes use; each carries the same
        // text, so stringValueOf gives it whichever name ToString picks.
        [StringValue("Immer anzeigen")]
        Always = show,
        [StringValue("Bei Hover")]
        Rollover = normal,
        [StringValue("Immer verstecken")]
        Never = hide,

        // The three settings under the names of the options screen's combobox (positions 0, 1,
        // 2 in the order of the members above; Standard is the default, show).
        [StringValue("Immer anzeigen")]
        Standard = show,
        [StringValue("Bei Hover")]
        Alle = normal,
        [StringValue("Immer verstecken")]
        Erweitert = hide
    }
}

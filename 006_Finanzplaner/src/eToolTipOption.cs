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
        Never = hide
    }
}

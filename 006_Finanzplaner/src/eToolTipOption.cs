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
        hide
    }
}

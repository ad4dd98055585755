/*
 * Holds one named colour scheme as a plain settable object: an Id plus seventeen Color properties
 * and no logic of its own. StyleManager creates the instances with object initializers and keeps
 * them in its shared list.
 */
using System.Windows.Media;

namespace Finanzplaner.Common
{
    /// <summary>
    /// Klasses zum Bereitstellen der Style / Farbübersicht
    /// </summary>
    public sealed class StyleHelper
    {
        #region CTOR
        public StyleHelper()
        {
        }
        #endregion CTOR

        #region Properties
        /// <summary>
        /// Name of the scheme. StyleManager.GetStyles lists these values, and each scheme built in
        /// SetupStyles gets a different one.
        /// </summary>
        public string Id { get; set; }
        public Color WindowBackground { get; set; }
        public Color Foreground { get; set; }
        public Color Background { get; set; }
        public Color BackgroundRect { get; set; }
        public Color BorderColor { get; set; }
        public Color UiForeground { get; set; }
        public Color UiBackground { get; set; }
        public Color UiBorder { get; set; }
        public Color UiFocus { get; set; }
        public Color UiHover { get; set; }
        public Color MenuColor { get; set; }
        public Color MenuColor2 { get; set; }
        public Color MainColor { get; set; }
        public Color LogoBackground { get; set; }
        public Color LogoBorder { get; set; }
        public Color SelectedRowColor { get; set; }
        public Color HoverRowColor { get; set; }
        #endregion Properties

    }
}

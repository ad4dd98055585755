/*
 * Sidebar entry severities with labels; Warnung is 0 and so is the default, although it is listed
 * after Fehler (1).
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Ressourcen;

namespace Finanzplaner.Allgemein
{
    public enum eSidebarEintrag
    {
        [StringValue("Fehler")]
        Fehler = 1,

        [StringValue("Warnung")]
        Warnung = 0
    }
}

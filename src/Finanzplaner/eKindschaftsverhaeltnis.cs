/*
 * Lists the eKindschaftsverhaeltnis choices with texts. keins is the last member, value 3.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eKindschaftsverhaeltnis
    {
        [StringValueAttribute("leibliches Kind")] leiblichesKind,
        [StringValueAttribute("Adoptivkind")] Adoptivkind,
        [StringValueAttribute("Pflegekind")] Pflegekind,
        [StringValueAttribute("keins")] keins
    }
}

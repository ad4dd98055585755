/*
 * Grades travel share in four steps from none to over 50%; the bands live only in the StringValue
 * texts, not in the values 0 to 3.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eReisetätigkeit
    {
        [StringValue("ohne Reisetätigkeit")]
        ohneReisetätigkeit,
        [StringValue("geringe Reisetätigkeit (bis 20%)")]
        geringeReisetätigkeit,
        [StringValue("mittlere Reisetätigkeit (20% - 50%")]
        mittlereReisetätigkeit,
        [StringValue("hohe Reisetätigkeit (über 50%)")]
        hoheReisetätigkeit

    }
}

/*
 * Four variants whose codes appear in both names and texts, from G1L1W1 at 0 to G2L1W2 at 3.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVariante
    {
        [StringValue("Variante G1-L1-W1")]
        G1L1W1,
        [StringValue("Variante G1-L1-W2")]
        G1L1W2,
        [StringValue("Variante G1-L2-W1")]
        G1L2W1,
        [StringValue("Variante G2-L1-W2")]
        G2L1W2
  
    }
}

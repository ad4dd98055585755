/*
 * Plain data holder for a client and tenant string, with no logic.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
   public class Context
   {
        public string client { get; set; }
        public string tenant { get; set; }

    }
}

/*
 * Holds a process-wide count of running print jobs in a static volatile field.
 */
namespace Finanzplaner.Allgemein
{
    public class DruckHelper
    {
        public static volatile int AnzahlLaufendeDruckjobs = 0;

        public DruckHelper()
        {
        }
    }
}

using System;
using System.Reflection;

using System.Runtime.InteropServices;

namespace Finanzplaner.PDFGenerator
{
	public static class PrintHelpers
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Any assignment other than Kunde takes the partner's name, keine included, so
        /// fall.Partner must be set then.
        /// </summary>
        public static string getHeadlineFuer(string headline, Assignment zuordnung, Kundenverwaltung.Fall fall)
        {
	    string str = zuordnung == Assignment.Kunde ? fall.Kunde.Ergebnisse.VollerNameMitAnrede : fall.Partner.Ergebnisse.VollerNameMitAnrede;
            
	    return headline + " für " + str;
        }

        /// <summary>
        /// The suffix is added only when both persons are printed; otherwise the headline is
        /// returned unchanged.
        /// </summary>
        public static string getHeadline(string headline, Assignment zuordnung, bool beideDrucken)
        {
            string text = "";
            if (beideDrucken)
            {
                text = ((zuordnung == Assignment.Kunde) ? " (Kunde)" : " (Partner)");
            }
            return headline + text;
        }

        /// <summary>
        /// keine gives no suffix; any value other than Kunde gets " (Partner)".
        /// </summary>
        public static string getHeadline(string headline, Assignment zuordnung)
        {
            string text = "";
            if (zuordnung != Assignment.keine)
            {
                text = ((zuordnung == Assignment.Kunde) ? " (Kunde)" : " (Partner)");
            }
            return headline + text;
        }

        /// <summary>
        /// Caches the resources assembly after the first lookup; throws if no loaded assembly's
        /// name contains the resource name.
        /// </summary>
        public static Assembly getResourcesAssembly()
        {
            bool flag = PrintHelpers.ressourcesAssembly != null;
            Assembly result;
            if (flag)
            {
                result = PrintHelpers.ressourcesAssembly;
            }
            else
            {
                // The Load result is not used; the call only makes sure the assembly is in the
                // AppDomain before the search below.
                Assembly.Load("Finanzplaner.Ressourcen");
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    bool flag2 = assembly.FullName.Contains("Finanzplaner.Ressourcen");
                    if (flag2)
                    {
                        PrintHelpers.ressourcesAssembly = assembly;
                        return PrintHelpers.ressourcesAssembly;
                    }
                }
                throw new Exception("Assembly Finanzplaner.Ressourcen not found");
            }
            return result;
        }

        private static Assembly ressourcesAssembly;
    }
}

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
	    string name = zuordnung == Assignment.Kunde ? fall.Kunde.Ergebnisse.VollerNameMitAnrede : fall.Partner.Ergebnisse.VollerNameMitAnrede;
            
	    return headline + " für " + name;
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
        /// Caches the resources assembly after the first lookup: the loaded assembly whose name
        /// contains the resource name, else the program's own (resources built in); throws if an
        /// assembly of that name exists but is not loaded.
        /// </summary>
        public static Assembly getResourcesAssembly()
        {
            Assembly result;
            if (PrintHelpers.ressourcesAssembly != null)
            {
                result = PrintHelpers.ressourcesAssembly;
            }
            else
            {
                // The Load result is not used; the call only makes sure the assembly is in the
                // AppDomain before the search below. Where the resources are built into the
                // program itself there is no such assembly, and the program's own is taken.
                try
                {
                    Assembly.Load("Finanzplaner.Ressourcen");
                }
                catch (System.IO.FileNotFoundException)
                {
                    PrintHelpers.ressourcesAssembly = typeof(Finanzplaner.Ressourcen.Properties.Resources).Assembly;
                    return PrintHelpers.ressourcesAssembly;
                }
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.FullName.Contains("Finanzplaner.Ressourcen"))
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

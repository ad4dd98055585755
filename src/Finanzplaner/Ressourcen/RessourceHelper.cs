using System.Reflection;
using System.IO;
using System;

namespace Finanzplaner.Ressourcen
{
    public static class RessourceHelper
    {
        public static byte[] GetResourceAsByteArray(string location)
        {
        	Assembly thisExe = System.Reflection.Assembly.GetEntryAssembly();
        	foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        	{
        		thisExe = assembly;
        		// Substring match on the full assembly name; the first loaded assembly containing
        		// this text is used.
        		if (thisExe.FullName.Contains("Finanzplaner.Ressourcen"))
        		{
        			thisExe = assembly;
        			break;
				}
        	}
        	
            byte[] buffer = null;
            // location must match a manifest resource name exactly, case included.
            using (System.IO.Stream stream = thisExe.GetManifestResourceStream(location))
            {
                buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
            }
            return buffer;
        }

    }
}

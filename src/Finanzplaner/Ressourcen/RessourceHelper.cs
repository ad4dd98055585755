/*
 * Reads an embedded resource into a byte array, taking it from the loaded assembly whose full name
 * contains "Finanzplaner.Ressourcen".
 */
using System.Reflection;
using System.IO;
using System;

namespace Finanzplaner.Ressourcen
{
    public static class RessourceHelper
    {
        public static byte[] GetResourceAsByteArray(string location)
        {
        	Assembly ressourcenAssembly = System.Reflection.Assembly.GetEntryAssembly();
        	foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
        	{
        		// Each pass overwrites the entry assembly, so if no name matches, the last
        		// assembly enumerated is used.
        		ressourcenAssembly = assembly;
        		if (ressourcenAssembly.FullName.Contains("Finanzplaner.Ressourcen"))
        		{
        			ressourcenAssembly = assembly;
        			break;
				}
        	}
        	
            byte[] buffer = null;
            using (System.IO.Stream stream = ressourcenAssembly.GetManifestResourceStream(location))
            {
                // The buffer is sized from the stream's length to hold the whole resource.
                buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
            }
            return buffer;
        }

    }
}

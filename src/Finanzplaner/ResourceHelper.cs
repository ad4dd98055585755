using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Finanzplaner
{
    /// <summary>
    /// Reads the data files embedded in an assembly (lists, rate tables, schemas) and finds a
    /// loaded assembly by name.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// The text of the embedded resource with that manifest name, read with the given
        /// encoding; null when the assembly holds no such resource.
        /// </summary>
        public static string GetStringFromResource(Assembly assembly, string resourceName, Encoding encoding)
        {
            if (assembly == null)
                return null;
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    return null;
                using (StreamReader reader = new StreamReader(stream, encoding ?? Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// The loaded assembly with that simple name (e.g. "Finanzplaner.Ressourcen"); null when
        /// none is loaded.
        /// </summary>
        public static Assembly GetAssemblyByName(string name)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(assembly.GetName().Name, name, StringComparison.OrdinalIgnoreCase))
                    return assembly;
            }
            return null;
        }
    }
}

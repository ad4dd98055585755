using Newtonsoft.Json;
using System.IO;
using System.Text;

namespace Finanzplaner.Allgemein
{ 
    /// <summary>
    /// Helperklasse zur Persistenz von Objekten
    /// gemäß bibliothek Newtonsoft.Json
    /// </summary>
    public static class JsonHelper
    {/// <summary>
     /// Schreibt ein C#-Objekt als JSON-formatierte Datei.
     /// </summary>
     /// <param name="filename">Dateiname</param>
     /// <param name="obj">Object</param>
        public static void WriteObjectToJsonFile(string filename, object obj)
        {
            // The whole JSON is built in memory first, so a serialization exception leaves any
            // existing file untouched.
            string jsonString = JsonConvert.SerializeObject(obj, Formatting.Indented);


            // false overwrites an existing file; Encoding.UTF8 also writes a byte-order mark at
            // the start.
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.UTF8))
            {
                sw.Write(jsonString);
            }

        }
    }
}

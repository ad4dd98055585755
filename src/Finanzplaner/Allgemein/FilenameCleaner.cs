/*
 * Makes a string usable as a file name by replacing each character the platform forbids in file
 * names with a hyphen.
 */
using System;
using System.IO;

namespace Finanzplaner.Allgemein
{
    public sealed class FilenameCleaner
    {
        public static string Clean(string filename)
        {
            var invalidFileNameChars = Path.GetInvalidFileNameChars();
            foreach (var c in invalidFileNameChars)
            {
                filename = filename.Replace(c, '-');
            }
            return filename;
        }
    }
}

/*
 * Finds an image file on disk by probing several folders in a fixed order and returns the full
 * path of the first file that exists.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using System;
using System.IO;

namespace Finanzplaner
{
    public sealed class Images
    {
        public Images() { }
        static readonly string _Dir = FileHelpler.GetExecutionDir();

        /// <summary>
        /// Probes in this order: exe dir\Bilder, options.LogoPath, exe dir\Source\Images, exe
        /// dir\Images, then the exe dir itself. options is read only if the first probe misses. If
        /// no candidate exists, it throws with the file name and the exe dir.
        /// </summary>
        public static string GetImagePath(string filename, Options options)
        {
            string path = _Dir + @"\Bilder\" + filename;
            if (File.Exists(path))
            {
                return path;
            }

            path = options.LogoPath + @"\" + filename;
            if (File.Exists(path))
            {
                return path;
            }

            path = _Dir + @"\Source\Images\" + filename;
            if (File.Exists(path))
            {
                return path;
            }
            path = _Dir + @"\Images\" + filename;
            if (File.Exists(path))
            {
                return path;
            }
            path = _Dir + @"\" + filename;
            if (File.Exists(path))
            {
                return path;
            }
            throw new Exception("Kann Bild \"" + filename + "\" nicht finden (exe_dir: " + _Dir + ")");
        }
    }
}

/*
 * Loads an embedded assembly resource into a WPF BitmapImage. It returns null for a null assembly,
 * an empty name or any exception while reading or decoding.
 */
using System.IO;
using System.Reflection;
using System.Windows.Media.Imaging;

namespace Finanzplaner
{
    /// <summary>
    ///     BitmapResourcenHelper.
    /// </summary>
    internal class BitmapResourcenHelper
    {
        #region Methods

        public static BitmapImage GetBitmapImageFromResource(Assembly assembly, string resourceName)
        {
            if (assembly == null || string.IsNullOrEmpty(resourceName)) return null;

            try
            {
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    BitmapImage bm = new BitmapImage();
                    bm.BeginInit();
                    // OnLoad decodes the whole image during EndInit, so the bitmap stays usable
                    // after the using block disposes the stream.
                    bm.CacheOption = BitmapCacheOption.OnLoad;
                    bm.StreamSource = stream;
                    bm.EndInit();

                    return bm;
                }
            }
            catch
            {
                // A resource name that is not found yields a null stream, and the exception that
                // follows ends up here as null.
                return null;
            }
        }

        #endregion Methods
    }
}

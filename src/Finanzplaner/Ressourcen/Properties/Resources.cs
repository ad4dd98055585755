using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Finanzplaner.Ressourcen.Properties
{
    /// <summary>
    /// Typed access to the images of part 002 that the PDF reports draw. The images are built
    /// into this assembly as WPF resources (Bilder/…), so they are read from its ".g" resource
    /// table, which needs no running WPF application. A missing image gives null.
    /// </summary>
    public static class Resources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    Assembly assembly = typeof(Resources).Assembly;
                    resourceManager = new ResourceManager(assembly.GetName().Name + ".g", assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// The full euro coin of the purchasing-power chart.
        /// </summary>
        public static Bitmap euromuenze
        {
            get { return Bild("bilder/vsa/euromuenze.png"); }
        }

        /// <summary>
        /// The euro coin with the lost purchasing power cut out.
        /// </summary>
        public static Bitmap euromuenze_offen
        {
            get { return Bild("bilder/vsa/euromuenze_offen.png"); }
        }

        private static Bitmap Bild(string pfad)
        {
            Stream stream;
            try
            {
                stream = ResourceManager.GetStream(pfad, CultureInfo.InvariantCulture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
            if (stream == null)
                return null;
            using (stream)
            using (Bitmap geladen = new Bitmap(stream))
            {
                // A copy detaches the bitmap from the stream, which GDI+ would otherwise keep open.
                return new Bitmap(geladen);
            }
        }
    }
}

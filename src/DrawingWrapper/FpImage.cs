/*
 * Wraps a System.Drawing bitmap with the path or URI it came from, and converts it for PDF and WPF
 * output. Instances come from one of the constructors or from FromManifestResourceStream. A
 * missing resource, an undecodable stream or a file that cannot be opened in time leaves Bitmap
 * null, and the size properties then report 0. A file that opens but does not decode gets a blank
 * bitmap and Valid false. GetXImage caches one PDFsharp XImage per Bitmap object, while
 * BitmapToBitmapSource converts any bitmap for WPF.
 */
using System;
using PdfSharp.Drawing;
using System.Windows.Media;
using System.Timers;
using System.Windows.Media.Imaging;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Drawing;

namespace DrawingWrapper
{
    public class FpImage
    {
        /// <summary>
        /// Pixel width times the fixed factor, e.g. a 200-pixel-wide bitmap gives 158.75.
        /// </summary>
        public double XUnitWidth => Bitmap == null ? 0 : 0.7937500000000001 * Bitmap.Width;
        public double XUnitHeight => Bitmap == null ? 0 : 0.7937500000000001 * Bitmap.Height;
        public double BitmapHeight => Bitmap == null ? 0.0d : Bitmap.Height;

        /// <summary>
        /// A missing resource still returns an instance, with Bitmap null but Path set; data that
        /// Image.FromStream rejects throws out of this method.
        /// </summary>
        public static FpImage FromManifestResourceStream(Assembly assembly, string path)
        {
            var img = new FpImage();

            using (var resFilestream = assembly.GetManifestResourceStream(path))
            {
                // The decoded image is drawn into a new Bitmap, so Bitmap does not depend on the
                // stream disposed at the end of the using block.
                img.Bitmap = resFilestream != null ? new System.Drawing.Bitmap(System.Drawing.Image.FromStream(resFilestream)) : null;
            }

            img.Path = path;
            return img;
        }

        public Uri ImageUri { get; set; } = null;
        public Bitmap Bitmap { get; set; } = null;
        public string Path { get; set; } = "";
        public bool Valid { get; set; } = true;

        public FpImage()
        {

        }

        public FpImage(System.Drawing.Bitmap bitmap, string path)
        {
            Bitmap = bitmap;
            Path = path;
        }
        /// <summary>
        /// Decode errors are swallowed, so Bitmap stays null, Path stays empty and Valid stays
        /// true.
        /// </summary>
        public FpImage(Stream stream, string path)
        {
            try {
            Bitmap = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
            Path = path;
            } catch {}
        }

        /// <summary>
        /// While opening throws an IOException, it is retried every 100 ms until the 5000 ms timer
        /// fires; if the file never opens, Bitmap stays null. In either case Path becomes the URI
        /// text.
        /// </summary>
        public FpImage(Uri imageUri)
        {
            ImageUri = imageUri;

            try { string _ = imageUri.ToString(); } catch (Exception ex) { var _2 = ex.ToString() + ex.InnerException?.ToString(); }
            try { var _3 = imageUri.LocalPath; } catch (Exception ex) { var _4 = ex.ToString() + ex.InnerException?.ToString(); }

            bool ok = false;

            var timeout = false;

            var timer = new System.Timers.Timer(5000);
            timer.Elapsed += (sender, args) => timeout = true;
            timer.Start();

            while (!ok && !timeout)
            {
                try
                {
                    // FileNotFoundException and DirectoryNotFoundException derive from
                    // IOException, so a missing file is retried until the timeout; other exception
                    // types leave the constructor.
                    using (var stream = new FileStream(imageUri.LocalPath, FileMode.Open, FileAccess.Read))
                    {
                        // Set before decoding, so a file that opens but fails to decode ends the
                        // loop and is not retried.
                        ok = true;
                        try
                        {
                            Bitmap = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream));
                        }
                        catch (Exception ex)
                        {
                            var _ = ex.ToString() + (ex.InnerException == null ? "" : ex.InnerException.ToString());
                            Valid = false;
                            Bitmap = new System.Drawing.Bitmap(100, 100);;
                        }
                    }
                }
                catch (System.IO.IOException ex)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            Path = imageUri.ToString();
        }

        private XImage _xImage;
        private System.Drawing.Bitmap _xImageBitmap;

        /// <summary>
        /// PDFsharp 6 reads images from a stream (PNG here). One XImage per bitmap, so a logo drawn
        /// on every page is stored once in the PDF.
        /// </summary>
        public XImage GetXImage()
        {
            // The cache is keyed on the Bitmap reference: assigning a new Bitmap rebuilds it, but
            // drawing into the same bitmap object does not. With Bitmap null this throws.
            if (_xImage == null || _xImageBitmap != Bitmap)
            {
                MemoryStream ms = new MemoryStream();
                Bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                _xImage = XImage.FromStream(ms);
                _xImageBitmap = Bitmap;
            }
            return _xImage;
        }

        /// <summary>
        /// Returns null when there is no bitmap. Otherwise it carries over the pixels, URI and
        /// path, while Valid starts at true again and the XImage cache starts empty.
        /// </summary>
        public static FpImage Copy(FpImage img)
        {
            if (img.Bitmap == null) return null;
            return new FpImage() {
                Bitmap = new System.Drawing.Bitmap(img.Bitmap),
                ImageUri =  img.ImageUri,
                Path = img.Path
            };
        }

        public static BitmapSource BitmapToBitmapSource(Bitmap source)
        {
            if (source == null) return null;
            using (MemoryStream stream = new MemoryStream())
            {
                source.Save(stream, System.Drawing.Imaging.ImageFormat.Png); stream.Position = 0;
                BitmapImage result = new BitmapImage();
                result.BeginInit();
                result.StreamSource = stream;
                // OnLoad makes EndInit read the whole stream, so the image stays usable after the
                // using block disposes it.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.EndInit();
                return result;
            }
        }
    }
}

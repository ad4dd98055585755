/*
 * Compresses a string to GZip bytes and back, using UTF-8 for the text.
 */
namespace Finanzplaner.Allgemein
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Text;

    public static class zip
    {
        public static byte[] ZipString(string str)
        {
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(str)))
            using (var outStream = new MemoryStream())
            {
                // The GZipStream is disposed before ToArray is called, which writes the final
                // compressed block and trailer into outStream. Reading the array earlier would
                // give incomplete data.
                using (var gzip = new GZipStream(outStream, CompressionMode.Compress))
                    memoryStream.CopyTo(gzip);

                return outStream.ToArray();
            }

        }
        public static string UnzipString(byte[] bytes)
        {
            using (var inMemoryStream = new MemoryStream(bytes))
            using (var outMemoryStream = new MemoryStream())
            {
                try
                {
                    using (var gzipStream = new GZipStream(inMemoryStream, CompressionMode.Decompress))
                    {
                        gzipStream.CopyTo(outMemoryStream);
                    }  
                }
                catch (Exception)
                {
                    // Any failure during decompression, such as input that is not GZip data,
                    // yields an empty string. This is the same result as unzipping a compressed
                    // empty string.
                    return "";
                }
                
                return Encoding.UTF8.GetString(outMemoryStream.ToArray());
            }
        }
    }
}

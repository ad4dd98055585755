/*
 * Wraps the framework text writer the same way: each constructor passes its arguments straight to
 * the matching StreamWriter constructor, so file creation, encoding and buffering behave as in the
 * base class.
 */
using System.IO;
using System.Text;

namespace Finanzplaner
{
    [System.Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class FPStreamWriter : System.IO.StreamWriter
    {
        public FPStreamWriter(System.IO.Stream stream) : base(stream)
        {
        }

        public FPStreamWriter(string path) : base(path)
        {
        }

        /// <summary>
        /// With append false an existing file is overwritten; with true, new text is added after
        /// its current content.
        /// </summary>
        public FPStreamWriter(string path, bool append) : base(path, append)
        {
        }

        public FPStreamWriter(System.IO.Stream stream, System.Text.Encoding encoding, int bufferSize) : base(stream, encoding, bufferSize)
        {
        }

        public FPStreamWriter(string path, bool append, System.Text.Encoding encoding) : base(path, append, encoding)
        {
        }

        public FPStreamWriter(string path, bool append, System.Text.Encoding encoding, int bufferSize) : base(path, append, encoding, bufferSize)
        {
        }
        /// <summary>
        /// Writes into Stream.Null, so all output is discarded, and it hides the inherited Null so
        /// the shared instance has this type.
        /// </summary>
        public static new readonly FPStreamWriter Null = new FPStreamWriter(System.IO.Stream.Null);
    }
}

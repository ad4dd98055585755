/*
 * Wraps the framework text reader in a type of its own. Each constructor hands its arguments
 * unchanged to the matching StreamReader constructor, so opening, encoding detection and buffering
 * behave exactly as in the base class. A static Null instance hides the inherited one, so callers
 * asking this type for an empty reader get an instance of this type.
 */
using System.IO;
using System.Text;

namespace Finanzplaner
{
    [System.Serializable()]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class FPStreamReader : System.IO.StreamReader
    {
        /// <summary>
        /// Reads from an already open stream, and disposing this reader also closes that stream.
        /// </summary>
        public FPStreamReader(System.IO.Stream stream) : base(stream)
        {
        }

        public FPStreamReader(string path) : base(path)
        {
        }

        /// <summary>
        /// When the flag is true, a byte order mark at the start of the input decides the encoding.
        /// </summary>
        public FPStreamReader(System.IO.Stream stream, bool detectEncodingFromByteOrderMarks) : base(stream, detectEncodingFromByteOrderMarks)
        {
        }

        public FPStreamReader(System.IO.Stream stream, System.Text.Encoding encoding) : base(stream, encoding)
        {
        }

        public FPStreamReader(string path, bool detectEncodingFromByteOrderMarks) : base(path, detectEncodingFromByteOrderMarks)
        {
        }

        public FPStreamReader(string path, System.Text.Encoding encoding) : base(path, encoding)
        {
        }

        public FPStreamReader(System.IO.Stream stream, System.Text.Encoding encoding, bool detectEncodingFromByteOrderMarks) : base(stream, encoding, detectEncodingFromByteOrderMarks)
        {
        }

        public FPStreamReader(string path, System.Text.Encoding encoding, bool detectEncodingFromByteOrderMarks) : base(path, encoding, detectEncodingFromByteOrderMarks)
        {
        }

        public FPStreamReader(System.IO.Stream stream, System.Text.Encoding encoding, bool detectEncodingFromByteOrderMarks, int bufferSize) : base(stream, encoding, detectEncodingFromByteOrderMarks, bufferSize)
        {
        }

        public FPStreamReader(string path, System.Text.Encoding encoding, bool detectEncodingFromByteOrderMarks, int bufferSize) : base(path, encoding, detectEncodingFromByteOrderMarks, bufferSize)
        {
        }
        /// <summary>
        /// Reads from Stream.Null, so every read reports end of input at once; it is created once
        /// and shared by all users.
        /// </summary>
        public static new readonly FPStreamReader Null = new FPStreamReader(System.IO.Stream.Null);
    }
}

using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Finanzplaner.Data;

namespace Finanzplaner.Rechner.Data.Verwaltung
{
    /// <summary>
    /// The binary form of a case file (.fppx/.fpsx/.fpbx): the case XML, compressed. Layout:
    /// the four bytes "FPBX", a format version byte (1), a flag byte (bit 0: the payload is
    /// Base64 text), the 16 bytes of the file's Guid, then the payload, the UTF-8 case XML
    /// compressed with GZip (as ASCII Base64 when the flag is set). MyXmlReader.file_to_string
    /// recognises the form by IsBinaryFppx and reads it by ReadBinaryFppxToString.
    /// </summary>
    public sealed class BinaryFppxWriterReader
    {
        private static readonly byte[] Kennung = Encoding.ASCII.GetBytes("FPBX");

        private const byte FormatVersion = 1;

        private const int KopfLaenge = 4 + 1 + 1 + 16;

        private readonly bool _base64;

        private readonly Guid _dateiGuid;

        /// <summary>
        /// Writes with a new file Guid; base64 selects the Base64 payload.
        /// </summary>
        public BinaryFppxWriterReader(bool base64)
        {
            _base64 = base64;
            _dateiGuid = Guid.NewGuid();
        }

        /// <summary>
        /// Writes with the given file Guid and a plain payload.
        /// </summary>
        public BinaryFppxWriterReader(Guid dateiGuid)
        {
            _base64 = false;
            _dateiGuid = dateiGuid;
        }

        /// <summary>
        /// True when the file exists and begins with the binary header. Read errors give false.
        /// </summary>
        public static bool IsBinaryFppx(string filename)
        {
            try
            {
                if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                {
                    return false;
                }
                byte[] kopf = new byte[Kennung.Length + 1];
                int gelesen;
                using (FileStream fs = File.OpenRead(filename))
                {
                    gelesen = fs.Read(kopf, 0, kopf.Length);
                }
                return HatKopf(kopf, gelesen);
            }
            catch
            {
                return false;
            }
        }

        private static bool HatKopf(byte[] daten, int laenge)
        {
            if (daten == null || laenge < Kennung.Length + 1)
            {
                return false;
            }
            for (int i = 0; i < Kennung.Length; i++)
            {
                if (daten[i] != Kennung[i])
                {
                    return false;
                }
            }
            return daten[Kennung.Length] == FormatVersion;
        }

        /// <summary>
        /// The case XML held in the bytes of a binary case file. Throws InvalidDataException when
        /// the bytes are not such a file or the payload is damaged.
        /// </summary>
        public string ReadBinaryFppxToString(byte[] daten)
        {
            if (daten == null || daten.Length < KopfLaenge || !HatKopf(daten, daten.Length))
            {
                throw new InvalidDataException("Keine binäre Falldatei");
            }
            bool base64 = (daten[Kennung.Length + 1] & 1) != 0;
            byte[] nutzlast = new byte[daten.Length - KopfLaenge];
            Array.Copy(daten, KopfLaenge, nutzlast, 0, nutzlast.Length);
            if (base64)
            {
                nutzlast = Convert.FromBase64String(Encoding.ASCII.GetString(nutzlast));
            }
            using (MemoryStream ms = new MemoryStream(nutzlast))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader sr = new StreamReader(gz, new UTF8Encoding(false)))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// The bytes of a binary case file holding the given case XML.
        /// </summary>
        private byte[] Packe(string xml)
        {
            byte[] gepackt;
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] text = new UTF8Encoding(false).GetBytes(xml ?? string.Empty);
                    gz.Write(text, 0, text.Length);
                }
                gepackt = ms.ToArray();
            }
            if (_base64)
            {
                gepackt = Encoding.ASCII.GetBytes(Convert.ToBase64String(gepackt));
            }
            byte[] ergebnis = new byte[KopfLaenge + gepackt.Length];
            Array.Copy(Kennung, ergebnis, Kennung.Length);
            ergebnis[Kennung.Length] = FormatVersion;
            ergebnis[Kennung.Length + 1] = (byte)(_base64 ? 1 : 0);
            Array.Copy(_dateiGuid.ToByteArray(), 0, ergebnis, Kennung.Length + 2, 16);
            Array.Copy(gepackt, 0, ergebnis, KopfLaenge, gepackt.Length);
            return ergebnis;
        }

        /// <summary>
        /// The case of data as a binary case file.
        /// </summary>
        public byte[] WriteBinaryFppx(XmlData data)
        {
            return Packe(data.WriteFpkxFileToString());
        }

        /// <summary>
        /// Loads a binary case file into new XmlData. Read errors are thrown.
        /// </summary>
        public XmlData ReadBinaryFppxFromFile(string filename)
        {
            XmlData data = new XmlData();
            string fehler = null;
            data.ReadFppxFileFromString(s => fehler = s, null, File.ReadAllBytes(filename), false);
            if (fehler != null)
            {
                throw new InvalidDataException(fehler);
            }
            return data;
        }
    }
}

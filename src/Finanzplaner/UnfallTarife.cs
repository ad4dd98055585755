using System;
using System.IO;
using Finanzplaner.Data;

namespace Finanzplaner
{
    /// <summary>
    /// Mitgelieferte Unfall-Progressionstarife (*.fput im Programmordner UnfallTarife). CopyTarife
    /// legt beim Start den Ordner UnfallTarife bei den Benutzerdateien an und kopiert die Tarife dorthin,
    /// ohne vorhandene (vom Benutzer geänderte) Dateien zu überschreiben.
    /// </summary>
    public sealed class UnfallTarife
    {
        public const string Ordnername = "UnfallTarife";
        public const string Muster = "*.fput";

        private readonly string _quelle;
        private readonly string _ziel;

        public UnfallTarife()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Ordnername), Path.Combine(new XmlFiles().UserFiles, Ordnername))
        {
        }

        public UnfallTarife(string quellordner, string zielordner)
        {
            _quelle = quellordner;
            _ziel = zielordner;
        }

        /// <summary>
        /// Kopiert die mitgelieferten Tarife in den Benutzerordner und gibt die Zahl der kopierten
        /// Dateien zurück.
        /// </summary>
        public int CopyTarife()
        {
            Directory.CreateDirectory(_ziel);
            if (!Directory.Exists(_quelle))
            {
                return 0;
            }
            int kopiert = 0;
            foreach (string datei in Directory.GetFiles(_quelle, Muster))
            {
                string ziel = Path.Combine(_ziel, Path.GetFileName(datei));
                if (!File.Exists(ziel))
                {
                    File.Copy(datei, ziel);
                    kopiert++;
                }
            }
            return kopiert;
        }
    }
}

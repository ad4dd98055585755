using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System.IO;
using System.Xml.Linq;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// A company, above all the employer of a person (Zusatzangaben.Arbeitgeberangaben). It can be
    /// saved as an employer preset file and loaded again.
    /// </summary>
    public sealed class Firma : ViewModelBase, IDeepCopy<Firma>
    {
        private string _firmenname = string.Empty;
        private string _firmennameKurz = string.Empty;
        private Anschrift _anschrift = new Anschrift();

        public Firma()
        {
        }

        [XMLParser(0, 1, "")]
        public string Firmenname
        {
            get => this._firmenname;
            set
            {
                if (value == this._firmenname)
                    return;
                this._firmenname = value;
                OnPropertyChanged(nameof(Firmenname));
            }
        }

        [XMLParser(0, 1, "")]
        public string FirmennameKurz
        {
            get => this._firmennameKurz;
            set
            {
                if (value == this._firmennameKurz)
                    return;
                this._firmennameKurz = value;
                OnPropertyChanged(nameof(FirmennameKurz));
            }
        }

        [XMLParser(0, 1, "")]
        public Anschrift Anschrift
        {
            get => this._anschrift;
            set
            {
                if (Equals(value, this._anschrift))
                    return;
                this._anschrift = value;
                OnPropertyChanged(nameof(Anschrift));
            }
        }

        private string _internet = string.Empty;

        /// <summary>
        /// The company's web site, printed under its address in the company calculation.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Internet
        {
            get => this._internet;
            set
            {
                if (value == this._internet)
                    return;
                this._internet = value;
                OnPropertyChanged(nameof(Internet));
            }
        }

        /// <summary>
        /// The company name with its address: "Muster GmbH, Musterweg 1, 12345 Musterstadt".
        /// </summary>
        public string VollerName
        {
            get
            {
                string adresse = this._anschrift?.Ergebnisse?.Adresse ?? string.Empty;
                if (adresse.Length == 0)
                    return this._firmenname ?? string.Empty;
                if (string.IsNullOrEmpty(this._firmenname))
                    return adresse;
                return this._firmenname + ", " + adresse;
            }
        }

        /// <summary>
        /// Writes the name and address to an employer preset file (XML).
        /// </summary>
        public void Save(string dateiname)
        {
            XElement root = new XElement("Firma",
                new XElement("Firmenname", this._firmenname ?? string.Empty),
                new XElement("FirmennameKurz", this._firmennameKurz ?? string.Empty),
                new XElement("Strasse", this._anschrift.Strasse ?? string.Empty),
                new XElement("Hausnummer", this._anschrift.Hausnummer ?? string.Empty),
                new XElement("PLZ", this._anschrift.PLZ ?? string.Empty),
                new XElement("Ort", this._anschrift.Ort ?? string.Empty),
                new XElement("Land", this._anschrift.Land ?? string.Empty),
                new XElement("Internet", this._internet ?? string.Empty));
            root.Save(dateiname);
        }

        /// <summary>
        /// Reads a file written by Save; missing entries become empty.
        /// </summary>
        public void Load(string dateiname)
        {
            XElement root = XElement.Load(dateiname);
            string Wert(string name) => (string)root.Element(name) ?? string.Empty;
            Firmenname = Wert("Firmenname");
            FirmennameKurz = Wert("FirmennameKurz");
            this._anschrift.Strasse = Wert("Strasse");
            this._anschrift.Hausnummer = Wert("Hausnummer");
            this._anschrift.PLZ = Wert("PLZ");
            this._anschrift.Ort = Wert("Ort");
            this._anschrift.Land = Wert("Land");
            Internet = Wert("Internet");
            OnPropertyChanged(nameof(VollerName));
        }

        public Firma DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Firma output = (Firma)this.MemberwiseClone();
            output._anschrift = this._anschrift?.DeepCopy();
            return output;
        }
    }
}

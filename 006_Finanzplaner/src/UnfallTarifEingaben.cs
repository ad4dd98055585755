using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Ein Unfall-Progressionstarif: die gewählte Progression und, für einen selbst definierten
    /// Tarif, sieben Zeilen. Als Datei (*.fput, XML) speicher- und ladbar.
    /// </summary>
    public sealed class UnfallTarifEingaben : ViewModelBase, IDeepCopy<UnfallTarifEingaben>
    {
        private eUnfallProgression _ProgressionvorhandeneUnfallversicherung = eUnfallProgression.keine;
        private string _Beschreibung = string.Empty;

        public UnfallTarifEingaben()
        {
            Zeile0 = new UnfallTarifEingabenZeile();
            Zeile1 = new UnfallTarifEingabenZeile();
            Zeile2 = new UnfallTarifEingabenZeile();
            Zeile3 = new UnfallTarifEingabenZeile();
            Zeile4 = new UnfallTarifEingabenZeile();
            Zeile5 = new UnfallTarifEingabenZeile();
            Zeile6 = new UnfallTarifEingabenZeile();
        }

        [XMLParser(0, 1, "")]
        public eUnfallProgression ProgressionvorhandeneUnfallversicherung
        {
            get { return _ProgressionvorhandeneUnfallversicherung; }
            set
            {
                if (value != _ProgressionvorhandeneUnfallversicherung)
                {
                    _ProgressionvorhandeneUnfallversicherung = value;
                    OnPropertyChanged("ProgressionvorhandeneUnfallversicherung");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (value != _Beschreibung)
                {
                    _Beschreibung = value ?? string.Empty;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile0 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile1 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile2 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile3 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile4 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile5 { get; set; }
        [XMLParser(0, 1, "")] public UnfallTarifEingabenZeile Zeile6 { get; set; }

        /// <summary>Die sieben Zeilen in ihrer Reihenfolge.</summary>
        public List<UnfallTarifEingabenZeile> Zeilen
        {
            get { return new List<UnfallTarifEingabenZeile> { Zeile0, Zeile1, Zeile2, Zeile3, Zeile4, Zeile5, Zeile6 }; }
        }

        /// <summary>
        /// Schreibt den Tarif als XML-Datei (Endung .fput).
        /// </summary>
        public void Save(string dateiname)
        {
            var root = new XElement("UnfallTarif",
                new XElement("Progression", ProgressionvorhandeneUnfallversicherung.ToString()),
                new XElement("Beschreibung", Beschreibung));
            foreach (UnfallTarifEingabenZeile zeile in Zeilen)
            {
                root.Add(new XElement("Zeile",
                    new XAttribute("Schrittweite", zeile.Schrittweite.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("LeistungJe", zeile.LeistungJe),
                    new XAttribute("bis", zeile.bis),
                    new XAttribute("Mehrleistung", zeile.Mehrleistung.ToString(CultureInfo.InvariantCulture))));
            }
            root.Save(dateiname);
        }

        /// <summary>
        /// Liest einen mit Save geschriebenen Tarif; fehlende Zeilen bleiben leer.
        /// </summary>
        public void Load(string dateiname)
        {
            XElement root = XElement.Load(dateiname);
            eUnfallProgression progression;
            if (Enum.TryParse((string)root.Element("Progression"), out progression))
            {
                ProgressionvorhandeneUnfallversicherung = progression;
            }
            Beschreibung = (string)root.Element("Beschreibung") ?? string.Empty;
            List<UnfallTarifEingabenZeile> zeilen = Zeilen;
            int i = 0;
            foreach (XElement element in root.Elements("Zeile"))
            {
                if (i >= zeilen.Count)
                {
                    break;
                }
                UnfallTarifEingabenZeile zeile = zeilen[i++];
                zeile.Schrittweite = Zahl(element, "Schrittweite");
                zeile.LeistungJe = (int)Zahl(element, "LeistungJe");
                zeile.bis = (int)Zahl(element, "bis");
                zeile.Mehrleistung = Zahl(element, "Mehrleistung");
            }
            for (; i < zeilen.Count; i++)
            {
                zeilen[i].Schrittweite = 0;
                zeilen[i].LeistungJe = 0;
                zeilen[i].bis = 0;
                zeilen[i].Mehrleistung = 0;
            }
            OnPropertyChanged("Zeilen");
        }

        private static double Zahl(XElement element, string name)
        {
            double wert;
            return double.TryParse((string)element.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out wert) ? wert : 0;
        }

        public UnfallTarifEingaben DeepCopy()
        {
            var kopie = (UnfallTarifEingaben)MemberwiseClone();
            kopie.ClearEventHandlers();
            kopie.Zeile0 = Zeile0.DeepCopy();
            kopie.Zeile1 = Zeile1.DeepCopy();
            kopie.Zeile2 = Zeile2.DeepCopy();
            kopie.Zeile3 = Zeile3.DeepCopy();
            kopie.Zeile4 = Zeile4.DeepCopy();
            kopie.Zeile5 = Zeile5.DeepCopy();
            kopie.Zeile6 = Zeile6.DeepCopy();
            return kopie;
        }
    }
}

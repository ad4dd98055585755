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

        /// <summary>
        /// Die Leistung des Tarifs in Prozent der Grundsumme beim Invaliditätsgrad grad (0 bis 100).
        /// Die Zeilen gelten der Reihe nach, jede vom bis der vorigen bis zu ihrem bis: die Leistung
        /// steigt alle LeistungJe Grade (0 oder 1: bei jedem Grad) um Schrittweite Prozentpunkte, und
        /// beim bis der Zeile kommt ihre Mehrleistung hinzu (Bsp.: bis 25 linear, dann Schrittweite 1,
        /// bis 50, Mehrleistung 50: 25 + (50 - 25) x 1 + 50 = 100). Zeilen, deren bis nicht über dem
        /// der vorigen liegt, sind leer; über die letzte Zeile hinaus steigt die Leistung wie ohne
        /// Progression um einen Punkt je Grad.
        /// </summary>
        public double Leistung(int grad)
        {
            double leistung = 0;
            int von = 0;
            foreach (UnfallTarifEingabenZeile zeile in Zeilen)
            {
                if (zeile.bis <= von)
                {
                    continue;
                }
                int je = zeile.LeistungJe < 1 ? 1 : zeile.LeistungJe;
                if (grad < zeile.bis)
                {
                    return leistung + ((grad - von) / je) * zeile.Schrittweite;
                }
                leistung += ((zeile.bis - von) / je) * zeile.Schrittweite + zeile.Mehrleistung;
                von = zeile.bis;
            }
            return leistung + (grad - von);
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

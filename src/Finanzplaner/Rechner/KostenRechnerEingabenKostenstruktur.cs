using System;
using System.Globalization;
using System.Xml.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// A named list of cost entries of the cost calculator: the costs of one tariff, or its bonus
    /// payments. The order of Kosten is the order shown and saved.
    /// </summary>
    public sealed class KostenRechnerEingabenKostenstruktur : ViewModelBase, IDeepCopy<KostenRechnerEingabenKostenstruktur>
    {
        public KostenRechnerEingabenKostenstruktur()
        {
            Kosten = new FpList<KostenRechnerEingabenKosteneintrag>();
        }

        private string _beschreibung = string.Empty;

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set
            {
                if (value != _beschreibung)
                {
                    _beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }

        private FpList<KostenRechnerEingabenKosteneintrag> _kosten;

        [XMLParser(0, 1, "")]
        public FpList<KostenRechnerEingabenKosteneintrag> Kosten
        {
            get { return _kosten; }
            set
            {
                if (!ReferenceEquals(value, _kosten))
                {
                    _kosten = value;
                    OnPropertyChanged("Kosten");
                }
            }
        }

        /// <summary>
        /// Empties the list in place, so observers of the collection see the removal.
        /// </summary>
        public void Clear()
        {
            Beschreibung = string.Empty;
            _kosten.Clear();
        }

        /// <summary>
        /// Writes the entries as a cost template (XML file, extension .fpkv), in list order.
        /// </summary>
        public void Save(string dateiname)
        {
            var root = new XElement("Kostenstruktur", new XElement("Beschreibung", Beschreibung));
            foreach (KostenRechnerEingabenKosteneintrag eintrag in _kosten)
            {
                root.Add(new XElement("Kosteneintrag",
                    new XAttribute("Aktiv", eintrag.Aktiv),
                    new XAttribute("Beschreibung", eintrag.Beschreibung ?? string.Empty),
                    new XAttribute("Kostenart", eintrag.Kostenart.ToString()),
                    new XAttribute("KostenVerechnung", eintrag.KostenVerechnung.ToString()),
                    new XAttribute("GesamteLaufzeit", eintrag.GesamteLaufzeit),
                    new XAttribute("vonMonate", eintrag.von.MonateGesamt),
                    new XAttribute("bisMonate", eintrag.bis.MonateGesamt),
                    new XAttribute("Zahlweise", eintrag.Zahlweise.ToString()),
                    new XAttribute("BetragEuro", eintrag.BetragEuro.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("BetragProzent", eintrag.BetragProzent.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Dynamik", eintrag.Dynamik.ToString(CultureInfo.InvariantCulture)),
                    new XAttribute("Steigerung", eintrag.Steigerung.ToString(CultureInfo.InvariantCulture))));
            }
            root.Save(dateiname);
        }

        /// <summary>
        /// Replaces the entries with those of a template written by Save. The list is refilled in
        /// place, so observers of Kosten see the change. Kostenart is set first on each entry,
        /// because its setter adjusts frequency, period and amounts that the later values then
        /// overwrite.
        /// </summary>
        public void Load(string dateiname)
        {
            XElement root = XElement.Load(dateiname);
            Beschreibung = (string)root.Element("Beschreibung") ?? string.Empty;
            _kosten.Clear();
            foreach (XElement element in root.Elements("Kosteneintrag"))
            {
                var eintrag = new KostenRechnerEingabenKosteneintrag();
                eintrag.Kostenart = Wert(element, "Kostenart", eKostenArt.keine);
                eintrag.KostenVerechnung = Wert(element, "KostenVerechnung", eKostenPVerrechnung.AnteilVon);
                eintrag.GesamteLaufzeit = (bool?)element.Attribute("GesamteLaufzeit") ?? true;
                int von = (int?)element.Attribute("vonMonate") ?? 0;
                int bis = (int?)element.Attribute("bisMonate") ?? 0;
                eintrag.von = new Alter(von / 12, von % 12);
                eintrag.bis = new Alter(bis / 12, bis % 12);
                eintrag.Zahlweise = Wert(element, "Zahlweise", eZahlungsweise.Jahr);
                eintrag.Aktiv = (bool?)element.Attribute("Aktiv") ?? true;
                eintrag.Beschreibung = (string)element.Attribute("Beschreibung") ?? string.Empty;
                eintrag.BetragEuro = Zahl(element, "BetragEuro");
                eintrag.BetragProzent = Zahl(element, "BetragProzent");
                eintrag.Dynamik = Zahl(element, "Dynamik");
                eintrag.Steigerung = Zahl(element, "Steigerung");
                _kosten.Add(eintrag);
            }
        }

        private static double Zahl(XElement element, string name)
        {
            double wert;
            return double.TryParse((string)element.Attribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out wert) ? wert : 0.0;
        }

        private static T Wert<T>(XElement element, string name, T vorgabe) where T : struct
        {
            T wert;
            return Enum.TryParse((string)element.Attribute(name), out wert) ? wert : vorgabe;
        }

        /// <summary>
        /// Every entry is copied on its own; the copy shares no entry with the original.
        /// </summary>
        public KostenRechnerEingabenKostenstruktur DeepCopy()
        {
            KostenRechnerEingabenKostenstruktur copy = (KostenRechnerEingabenKostenstruktur)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._kosten = new FpList<KostenRechnerEingabenKosteneintrag>();
            foreach (KostenRechnerEingabenKosteneintrag eintrag in _kosten)
            {
                copy._kosten.Add(eintrag.DeepCopy());
            }
            return copy;
        }
    }
}

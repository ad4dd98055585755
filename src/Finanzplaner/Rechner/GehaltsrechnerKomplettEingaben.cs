using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Rechnerweite Eingaben des Gehaltsrechners (gespeichert in den Einzelrechner-Eingaben):
    /// Jahr der Vergleichsabrechnung, Art der Förderquote und Anzeige der Beitragsdetails.
    /// </summary>
    public sealed class GehaltsrechnerKomplettEingaben : ViewModelBase
    {
        private eJahr _JahrVergleichsBerechnung = eJahr.Jahr2023;
        private eFoerderquote _FoerderquotenBerechnung = eFoerderquote.Nettoaufwand;
        private bool _ZeigeBeitragsDetails;

        /// <summary>Jahr der Vergleichsabrechnung (Abrechnung aus dem Vorjahr)</summary>
        [XMLParser(0, 1, "")]
        public eJahr JahrVergleichsBerechnung
        {
            get { return _JahrVergleichsBerechnung; }
            set { if (value != _JahrVergleichsBerechnung) { _JahrVergleichsBerechnung = value; OnPropertyChanged(nameof(JahrVergleichsBerechnung)); } }
        }

        /// <summary>Bezugsgröße der Förderquote</summary>
        [XMLParser(0, 1, "")]
        public eFoerderquote FoerderquotenBerechnung
        {
            get { return _FoerderquotenBerechnung; }
            set { if (value != _FoerderquotenBerechnung) { _FoerderquotenBerechnung = value; OnPropertyChanged(nameof(FoerderquotenBerechnung)); } }
        }

        /// <summary>Beitragsdetails im Diagramm zeigen</summary>
        [XMLParser(0, 1, "")]
        public bool ZeigeBeitragsDetails
        {
            get { return _ZeigeBeitragsDetails; }
            set { if (value != _ZeigeBeitragsDetails) { _ZeigeBeitragsDetails = value; OnPropertyChanged(nameof(ZeigeBeitragsDetails)); } }
        }

        /// <summary>
        /// Die Einstellung "Details anzeigen" der Optionen (Daten.SetzeOptionen); derselbe Schalter wie
        /// ZeigeBeitragsDetails und nur unter diesem gespeichert.
        /// </summary>
        public bool ZeigeDetails
        {
            get { return ZeigeBeitragsDetails; }
            set { ZeigeBeitragsDetails = value; }
        }

        /// <summary>
        /// Kopie für Daten.DeepCopy. Alle Felder sind Werttypen; die Kopie meldet ihre Änderungen
        /// niemandem, der am Original angemeldet ist.
        /// </summary>
        public GehaltsrechnerKomplettEingaben DeepCopy()
        {
            GehaltsrechnerKomplettEingaben kopie = (GehaltsrechnerKomplettEingaben)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}

using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Results and display switches of a person's Riester data, filled by the Riester
    /// calculation: the maximum pension-insurable salary of the previous year, the start of the
    /// Riester pension and the hints and input sections the view shows.
    /// Webservice.Ergebnisse.RiesterangabenErgebnisse mirrors it field by field.
    /// </summary>
    public sealed class RiesterangabenErgebnisse : ViewModelBase, IDeepCopy<RiesterangabenErgebnisse>
    {
        public double MaximalesRVGehaltVorjahr { get; set; }

        public string HinweisBerufseinsteigerbonus { get; set; }

        public eVisibility ZeigeHinweisMittelbarZulagenberechtigt { get; set; }

        public eVisibility ZeigeEigenerRiestervertragEingaben { get; set; }

        public eVisibility ZeigeEingabenRVPflichtigesEinkommen { get; set; }

        public eVisibility ZeigeBeitrag { get; set; }

        /// <summary>
        /// First month of the Riester pension; DateTime.MinValue until calculated.
        /// </summary>
        public DateTime RentenbeginnZeitpunkt { get; set; }

        public eVisibility ZeigeBerufseinsteigerbonus { get; set; }

        public RiesterangabenErgebnisse DeepCopy()
        {
            return (RiesterangabenErgebnisse)this.MemberwiseClone();
        }
    }
}

/*
 * Holds four visibility values for the liability-insurance inputs, each setter raising
 * OnPropertyChanged with its name when the value changes. A new instance shows only the flat cover
 * sum and collapses the detail, THHP and further-benefit sections; only the public setters change
 * them afterwards. DeepCopy duplicates them for a copied LeistungenHaftpflicht.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Which inputs of LeistungenHaftpflicht the view shows, set from the cover type.
    /// </summary>
    public sealed class LeistungenHaftpflichtErgebnisse : ViewModelBase, IDeepCopy<LeistungenHaftpflichtErgebnisse>
    {
        /// <summary>
        /// Visible and Collapsed are the only eVisibility values this class uses.
        /// </summary>
        private eVisibility _zeigePauschaleDeckungssumme = eVisibility.Visible;
        private eVisibility _zeigeDetails = eVisibility.Collapsed;
        private eVisibility _zeigeLeistungenTHHP = eVisibility.Collapsed;
        private eVisibility _zeigeWeitereLeistungen = eVisibility.Collapsed;

        public LeistungenHaftpflichtErgebnisse()
        {
        }

        public eVisibility ZeigePauschaleDeckungssumme
        {
            get => this._zeigePauschaleDeckungssumme;
            set
            {
                // Comparison is by enum value, so setting the current visibility again raises no
                // notification.
                if (value == this._zeigePauschaleDeckungssumme)
                    return;
                this._zeigePauschaleDeckungssumme = value;
                OnPropertyChanged(nameof(ZeigePauschaleDeckungssumme));
            }
        }

        public eVisibility ZeigeDetails
        {
            get => this._zeigeDetails;
            set
            {
                if (value == this._zeigeDetails)
                    return;
                this._zeigeDetails = value;
                OnPropertyChanged(nameof(ZeigeDetails));
            }
        }

        public eVisibility ZeigeLeistungenTHHP
        {
            get => this._zeigeLeistungenTHHP;
            set
            {
                if (value == this._zeigeLeistungenTHHP)
                    return;
                this._zeigeLeistungenTHHP = value;
                OnPropertyChanged(nameof(ZeigeLeistungenTHHP));
            }
        }

        public eVisibility ZeigeWeitereLeistungen
        {
            get => this._zeigeWeitereLeistungen;
            set
            {
                if (value == this._zeigeWeitereLeistungen)
                    return;
                this._zeigeWeitereLeistungen = value;
                OnPropertyChanged(nameof(ZeigeWeitereLeistungen));
            }
        }

        public LeistungenHaftpflichtErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            LeistungenHaftpflichtErgebnisse output = (LeistungenHaftpflichtErgebnisse)this.MemberwiseClone();
            // All four fields are enums, so the member-wise clone is already fully independent of
            // the original.
            return output;
        }
    }
}

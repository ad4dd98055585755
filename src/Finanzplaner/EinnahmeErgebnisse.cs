using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner
{
    /// <summary>
    /// Results of one income: its input errors, the taxable share and the person it belongs to.
    /// </summary>
    public sealed class EinnahmeErgebnisse : ViewModelBase, IDeepCopy<EinnahmeErgebnisse>
    {
        private List<SidebarItemFehler> _fehlerListe = new List<SidebarItemFehler>();
        private double _steuerplichtigerAnteil = 100;
        private string _zuordnungText = string.Empty;

        public EinnahmeErgebnisse()
        {
        }

        public List<SidebarItemFehler> FehlerListe
        {
            get => this._fehlerListe;
            set
            {
                if (Equals(value, this._fehlerListe))
                    return;
                this._fehlerListe = value;
                OnPropertyChanged(nameof(FehlerListe));
            }
        }

        /// <summary>
        /// Taxable share of the income in percent, from the income type.
        /// </summary>
        public double SteuerplichtigerAnteil
        {
            get => this._steuerplichtigerAnteil;
            set
            {
                if (Equals(value, this._steuerplichtigerAnteil))
                    return;
                this._steuerplichtigerAnteil = value;
                OnPropertyChanged(nameof(SteuerplichtigerAnteil));
            }
        }

        public string ZuordnungText
        {
            get => this._zuordnungText;
            set
            {
                if (value == this._zuordnungText)
                    return;
                this._zuordnungText = value;
                OnPropertyChanged(nameof(ZuordnungText));
            }
        }

        public EinnahmeErgebnisse DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            EinnahmeErgebnisse output = (EinnahmeErgebnisse)this.MemberwiseClone();
            output._fehlerListe = new List<SidebarItemFehler>(this._fehlerListe);
            return output;
        }
    }
}

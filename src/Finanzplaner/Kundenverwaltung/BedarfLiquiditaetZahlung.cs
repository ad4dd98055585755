using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// One monthly household expense of the liquidity need: today and in retirement.
    /// </summary>
    public sealed class BedarfLiquiditaetZahlung : ViewModelBase, IDeepCopy<BedarfLiquiditaetZahlung>
    {
        private string _beschriftung = string.Empty;
        private double _betragHeute;
        private bool _relevantImRuhestand = true;
        private double _betragRuhestand;

        public BedarfLiquiditaetZahlung()
        {
        }

        [XMLParser(0, 1, "")]
        public string Beschriftung
        {
            get => this._beschriftung;
            set
            {
                if (value == this._beschriftung)
                    return;
                this._beschriftung = value;
                OnPropertyChanged(nameof(Beschriftung));
            }
        }

        [XMLParser(0, 1, "")]
        public double BetragHeute
        {
            get => this._betragHeute;
            set
            {
                if (Equals(value, this._betragHeute))
                    return;
                this._betragHeute = value;
                OnPropertyChanged(nameof(BetragHeute));
            }
        }

        /// <summary>
        /// The expense continues in retirement.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool RelevantImRuhestand
        {
            get => this._relevantImRuhestand;
            set
            {
                if (value == this._relevantImRuhestand)
                    return;
                this._relevantImRuhestand = value;
                OnPropertyChanged(nameof(RelevantImRuhestand));
            }
        }

        [XMLParser(0, 1, "")]
        public double BetragRuhestand
        {
            get => this._betragRuhestand;
            set
            {
                if (Equals(value, this._betragRuhestand))
                    return;
                this._betragRuhestand = value;
                OnPropertyChanged(nameof(BetragRuhestand));
            }
        }

        public BedarfLiquiditaetZahlung(string beschriftung, double betragHeute, bool relevantImRuhestand) : this()
        {
            this._beschriftung = beschriftung;
            this._betragHeute = betragHeute;
            this._relevantImRuhestand = relevantImRuhestand;
            this._betragRuhestand = relevantImRuhestand ? betragHeute : 0;
        }

        /// <summary>
        /// A line of a sample list: only the label and whether it counts in retirement, the amount
        /// is left at 0 for the adviser to fill in.
        /// </summary>
        public BedarfLiquiditaetZahlung(string beschriftung, bool relevantImRuhestand) : this(beschriftung, 0, relevantImRuhestand)
        {
        }

        /// <summary>
        /// Only active lines count in the sums; new lines start active.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Aktiv
        {
            get => this._aktiv;
            set
            {
                if (value == this._aktiv)
                    return;
                this._aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        private bool _aktiv = true;

        /// <summary>
        /// The standard line this entry stands for (its first label), so that BedarfLiquiditaet
        /// finds it by name after the label was changed, e.g. by a third-party case; null for a
        /// line of the user's own.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Standardposten { get; set; }

        public BedarfLiquiditaetZahlung Clone() => DeepCopy();

        public BedarfLiquiditaetZahlung DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            BedarfLiquiditaetZahlung output = (BedarfLiquiditaetZahlung)this.MemberwiseClone();
            return output;
        }
    }
}

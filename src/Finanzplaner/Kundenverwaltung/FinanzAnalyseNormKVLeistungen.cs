/*
 * Keeps one person's health cover as six yes/no/unknown flags, each exposed as a property that
 * raises PropertyChanged only on a real change. SetztzeLeistungenAusvertrag reads one contract's
 * benefits per call and only ever switches flags to Ja. Calling it once for each of the person's
 * contracts therefore yields the union of their cover. Flags that no contract sets keep whatever
 * value they had before the calls. CopyValues pushes the six flags into an existing instance,
 * while DeepCopy creates a separate one.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The health-insurance cover of one person as the standard financial analysis (DIN 77230)
    /// asks for it, filled from the person's private and supplementary health contracts.
    /// </summary>
    public sealed class FinanzAnalyseNormKVLeistungen : ViewModelBase, IDeepCopy<FinanzAnalyseNormKVLeistungen>
    {
        /// <summary>
        /// All six flags start at the default value of eJaNeinUnbekannt and change only through
        /// their setters or the contract method below.
        /// </summary>
        private eJaNeinUnbekannt _auslandskrankenversicherungVorhanden;
        private eJaNeinUnbekannt _krankentagegeldVorhanden;
        private eJaNeinUnbekannt _krankenhaustagegeldVorhanden;
        private eJaNeinUnbekannt _stationaereZusatzversicherungVorhanden;
        private eJaNeinUnbekannt _ambulanteZusatzversicherungVorhanden;
        private eJaNeinUnbekannt _zahnzusatzversicherungVorhanden;

        public FinanzAnalyseNormKVLeistungen()
        {
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AuslandskrankenversicherungVorhanden
        {
            get => this._auslandskrankenversicherungVorhanden;
            set
            {
                if (value == this._auslandskrankenversicherungVorhanden)
                    return;
                this._auslandskrankenversicherungVorhanden = value;
                OnPropertyChanged(nameof(AuslandskrankenversicherungVorhanden));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt KrankentagegeldVorhanden
        {
            get => this._krankentagegeldVorhanden;
            set
            {
                if (value == this._krankentagegeldVorhanden)
                    return;
                this._krankentagegeldVorhanden = value;
                OnPropertyChanged(nameof(KrankentagegeldVorhanden));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt KrankenhaustagegeldVorhanden
        {
            get => this._krankenhaustagegeldVorhanden;
            set
            {
                if (value == this._krankenhaustagegeldVorhanden)
                    return;
                this._krankenhaustagegeldVorhanden = value;
                OnPropertyChanged(nameof(KrankenhaustagegeldVorhanden));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt StationaereZusatzversicherungVorhanden
        {
            get => this._stationaereZusatzversicherungVorhanden;
            set
            {
                if (value == this._stationaereZusatzversicherungVorhanden)
                    return;
                this._stationaereZusatzversicherungVorhanden = value;
                OnPropertyChanged(nameof(StationaereZusatzversicherungVorhanden));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AmbulanteZusatzversicherungVorhanden
        {
            get => this._ambulanteZusatzversicherungVorhanden;
            set
            {
                if (value == this._ambulanteZusatzversicherungVorhanden)
                    return;
                this._ambulanteZusatzversicherungVorhanden = value;
                OnPropertyChanged(nameof(AmbulanteZusatzversicherungVorhanden));
            }
        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt ZahnzusatzversicherungVorhanden
        {
            get => this._zahnzusatzversicherungVorhanden;
            set
            {
                if (value == this._zahnzusatzversicherungVorhanden)
                    return;
                this._zahnzusatzversicherungVorhanden = value;
                OnPropertyChanged(nameof(ZahnzusatzversicherungVorhanden));
            }
        }

        /// <summary>
        /// Marks what a contract of the person covers as present; nothing is reset, so several
        /// contracts add up.
        /// </summary>
        public void SetztzeLeistungenAusvertrag(LeistungenKrankenversicherung kv)
        {
            // A null contract leaves every flag untouched, so a missing contract cannot clear
            // cover found in earlier calls.
            if (kv == null)
                return;
            // No branch here writes Nein or Unbekannt, so a flag that is Ja stays Ja through every
            // later call.
            if (kv.Auslandskrankenversicherung)
                AuslandskrankenversicherungVorhanden = eJaNeinUnbekannt.Ja;
            // Any of the three sick-pay amounts above zero is enough. For example, Krankengeld 0,
            // Krankengeld2 50 and Krankengeld3 0 gives Ja. Amounts of zero or below leave the flag
            // as it was.
            if (kv.Krankengeld > 0 || kv.Krankengeld2 > 0 || kv.Krankengeld3 > 0)
                KrankentagegeldVorhanden = eJaNeinUnbekannt.Ja;
            // Only a positive daily hospital allowance counts; zero leaves the flag unchanged.
            if (kv.KrankenhausTagegeld > 0)
                KrankenhaustagegeldVorhanden = eJaNeinUnbekannt.Ja;
            // Inpatient cover counts as present even when only chief-physician treatment is
            // insured and StationaereLeistungen itself is false.
            if (kv.StationaereLeistungen || kv.ChefarztBehandlung)
                StationaereZusatzversicherungVorhanden = eJaNeinUnbekannt.Ja;
            // Outpatient cover is Ja when any one of outpatient benefits, vision aids or
            // Heilpraktiker benefits is set on the contract.
            if (kv.AmbulanteLeistungen || kv.Sehhilfen || kv.Heilpraktiker)
                AmbulanteZusatzversicherungVorhanden = eJaNeinUnbekannt.Ja;
            if (kv.Zahnzusatzversicherung)
                ZahnzusatzversicherungVorhanden = eJaNeinUnbekannt.Ja;
        }

        /// <summary>
        /// Assigns through the target's setters, so the target raises PropertyChanged only for
        /// flags that actually differ. A null ziel makes the first assignment throw.
        /// </summary>
        public void CopyValues(FinanzAnalyseNormKVLeistungen ziel)
        {
            ziel.AuslandskrankenversicherungVorhanden = this._auslandskrankenversicherungVorhanden;
            ziel.KrankentagegeldVorhanden = this._krankentagegeldVorhanden;
            ziel.KrankenhaustagegeldVorhanden = this._krankenhaustagegeldVorhanden;
            ziel.StationaereZusatzversicherungVorhanden = this._stationaereZusatzversicherungVorhanden;
            ziel.AmbulanteZusatzversicherungVorhanden = this._ambulanteZusatzversicherungVorhanden;
            ziel.ZahnzusatzversicherungVorhanden = this._zahnzusatzversicherungVorhanden;
        }

        /// <summary>
        /// Every field is an enum value, so the member-wise clone alone already gives a copy that
        /// shares no mutable state with this instance.
        /// </summary>
        public FinanzAnalyseNormKVLeistungen DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            FinanzAnalyseNormKVLeistungen output = (FinanzAnalyseNormKVLeistungen)this.MemberwiseClone();
            // Nothing further is copied or reset on the clone before it is returned.
            return output;
        }
    }
}

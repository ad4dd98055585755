/*
 * Holds a set of health-insurance benefit settings: three sick-pay amounts, each with its own
 * starting day, a hospital daily allowance, an inpatient supplement choice, several yes/no
 * benefits and a deductible. Each property setter raises OnPropertyChanged only when the value
 * differs from the stored one, and the numeric setters except the hospital allowance first pass
 * the value by reference through MinMaxHelper.CheckMinMax with a limit. IsEmpty reports whether
 * any of a subset of benefits is set, and GetLeistungsText builds a comma-separated summary from
 * the fields. Clear resets the state in place, while Copy and DeepCopy move it to another instance
 * in two different ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    /// <summary>
    /// Implements IDeepCopy through DeepCopy below; OnPropertyChanged and the IsEmpty being
    /// overridden come from ViewModelBase.
    /// </summary>
    public sealed class LeistungenKrankenversicherung : ViewModelBase, IDeepCopy<LeistungenKrankenversicherung>
    {
        /// <summary>
        /// Leaves every field at its initializer: the three starting days at 43 and everything else
        /// at its type default.
        /// </summary>
        public LeistungenKrankenversicherung()
        {

        }

        /// <summary>
        /// Returns false on the first set item among the sick-pay amounts, the hospital allowance,
        /// Sehhilfen, Auslandskrankenversicherung, a supplement other than kein, inpatient,
        /// outpatient or dental cover. Familienversicherung, Heilpraktiker, ChefarztBehandlung,
        /// Selbstbehalt and the starting days are not checked, so an instance with only those set
        /// counts as empty.
        /// </summary>
        public override bool IsEmpty()
        {
            // Some checks read fields and others read properties; the getters return the stored
            // field, so both give the same result.
            if (krankengeld != 0) return false;
            if (Krankengeld2 != 0) return false;
            if (Krankengeld3 != 0) return false;
            if (krankenhausTagegeld != 0) return false;
            if (sehhilfen == true) return false;
            if (Auslandskrankenversicherung == true) return false;
            if (StationaerZusatz != eKVStationaerZusatz.kein) return false;
            if (StationaereLeistungen) return false;
            if (AmbulanteLeistungen) return false;
            if (zahnzusatzversicherung) return false;
            
            return true;
        }
        
        /// <summary>
        /// Clear leaves this unchanged, Copy does not transfer it, and neither IsEmpty nor
        /// GetLeistungsText reads it; only DeepCopy carries it over.
        /// </summary>
        bool familienversicherung;
        [XMLParser(0, 1, "")]
        public bool Familienversicherung
        {
            get { return this.familienversicherung; }
            // Comparing before assigning means that setting the same value again raises no
            // PropertyChanged event for bound views.
            set
            {
                if (value != familienversicherung)
                {
                    familienversicherung = value;
                    OnPropertyChanged("Familienversicherung");
                }
            }
        }
        double krankengeld;
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Krankengeld
        {
            get { return this.krankengeld; }
            set
            {
                // The value goes by reference through CheckMinMax with the limit 5000 before the
                // comparison, so both the change check and the stored amount use whatever that
                // call leaves. The other two sick-pay setters use the same limit.
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != krankengeld)
                {
                    krankengeld = value;
                    OnPropertyChanged("Krankengeld");
                }
            }
        }
        double krankengeld2;
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Krankengeld2
        {
            get { return this.krankengeld2; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != krankengeld2)
                {
                    krankengeld2 = value;
                    OnPropertyChanged("Krankengeld2");
                }
            }
        }
        double krankengeld3;
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Krankengeld3
        {
            get { return this.krankengeld3; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 5000);
                if (value != krankengeld3)
                {
                    krankengeld3 = value;
                    OnPropertyChanged("Krankengeld3");
                }
            }
        }

        /// <summary>
        /// Starting day for the first sick-pay amount. It defaults to 43 and Clear restores 43, so
        /// a fresh or cleared instance shows 43 here rather than 0.
        /// </summary>
        int krankengeldAbTag = 43;
        [XMLParser(0, 1, "")]
        public int KrankengeldAbTag
        {
            get { return this.krankengeldAbTag; }
            set
            {
                // Starting days go through CheckMinMax with the limit 1000.
                MinMaxHelper.CheckMinMax(ref value, 1000);
                if (value != krankengeldAbTag)
                {
                    krankengeldAbTag = value;
                    OnPropertyChanged("KrankengeldAbTag");
                }
            }
        }
        int krankengeld2AbTag = 43;
        [XMLParser(0, 1, "")]
        public int Krankengeld2AbTag
        {
            get { return this.krankengeld2AbTag; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000);
                if (value != krankengeld2AbTag)
                {
                    krankengeld2AbTag = value;
                    OnPropertyChanged("Krankengeld2AbTag");
                }
            }
        }
        int krankengeld3AbTag = 43;
        [XMLParser(0, 1, "")]
        public int Krankengeld3AbTag
        {
            get { return this.krankengeld3AbTag; }
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 1000);
                if (value != krankengeld3AbTag)
                {
                    krankengeld3AbTag = value;
                    OnPropertyChanged("Krankengeld3AbTag");
                }
            }
        }


        /// <summary>
        /// Unlike the sick-pay amounts, this setter stores any value without calling CheckMinMax.
        /// </summary>
        double krankenhausTagegeld;
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double KrankenhausTagegeld
        {
            get { return this.krankenhausTagegeld; }
            set
            {
                if (value != krankenhausTagegeld)
                {
                    krankenhausTagegeld = value;
                    OnPropertyChanged("KrankenhausTagegeld");
                }
            }
        }
        /// <summary>
        /// The field name differs from its property StationaerZusatz. GetLeistungsText, Clear and
        /// DeepCopy use the field, while Copy and IsEmpty go through the property.
        /// </summary>
        eKVStationaerZusatz stationarÄrzte;
        [XMLParser(0, 1, "")]
        public eKVStationaerZusatz StationaerZusatz
        {
            get { return this.stationarÄrzte; }
            set
            {
                if (value != stationarÄrzte)
                {
                    stationarÄrzte = value;
                    OnPropertyChanged("StationaerZusatz");
                }
            }
        }
        /// <summary>
        /// Appears in GetLeistungsText but is not checked by IsEmpty.
        /// </summary>
        bool chefarztBehandlung;
        [XMLParser(0, 1, "",Defaultvalue =false, WriteIfDefaultValue = false)]
        public bool ChefarztBehandlung
        {
            get { return this.chefarztBehandlung; }
            set
            {
                if (value != chefarztBehandlung)
                {
                    chefarztBehandlung = value;
                    OnPropertyChanged("ChefarztBehandlung");
                }
            }
        }
        bool sehhilfen;
        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool Sehhilfen
        {
            get { return this.sehhilfen; }
            set
            {
                if (value != sehhilfen)
                {
                    sehhilfen = value;
                    OnPropertyChanged("Sehhilfen");
                }
            }
        }
        bool heilpraktiker;
        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool Heilpraktiker
        {
            get { return this.heilpraktiker; }
            set
            {
                if (value != heilpraktiker)
                {
                    heilpraktiker = value;
                    OnPropertyChanged("Heilpraktiker");
                }
            }
        }
        bool zahnzusatzversicherung;
        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool Zahnzusatzversicherung
        {
            get { return this.zahnzusatzversicherung; }
            set
            {
                if (value != zahnzusatzversicherung)
                {
                    zahnzusatzversicherung = value;
                    OnPropertyChanged("Zahnzusatzversicherung");
                }
            }
        }
        bool ambulanteLeistungen;
        [XMLParser(0, 1, "")]
        public bool AmbulanteLeistungen
        {
            get { return this.ambulanteLeistungen; }
            set
            {
                if (value != ambulanteLeistungen)
                {
                    ambulanteLeistungen = value;
                    OnPropertyChanged("AmbulanteLeistungen");
                }
            }
        }
        bool stationareLeistungen;
        [XMLParser(0, 1, "")]
        public bool StationaereLeistungen
        {
            get { return this.stationareLeistungen; }
            set
            {
                if (value != stationareLeistungen)
                {
                    stationareLeistungen = value;
                    OnPropertyChanged("StationaereLeistungen");
                }
            }
        }
        bool auslandskrankenversicherung;
        [XMLParser(0, 1, "", Defaultvalue = false, WriteIfDefaultValue = false)]
        public bool Auslandskrankenversicherung
        {
            get { return this.auslandskrankenversicherung; }
            set
            {
                if (value != auslandskrankenversicherung)
                {
                    auslandskrankenversicherung = value;
                    OnPropertyChanged("Auslandskrankenversicherung");
                }
            }
        }


        double selbstbehalt;
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double Selbstbehalt
        {
            get { return this.selbstbehalt; }
            set
            {
                // The deductible uses CheckMinMax with the limit 10000, twice the sick-pay limit.
                MinMaxHelper.CheckMinMax(ref value, 10000);
                if (value != selbstbehalt)
                {
                    selbstbehalt = value;
                    OnPropertyChanged("Selbstbehalt");
                }
            }
        }

        /// <summary>
        /// Appends one short label for each set benefit in a fixed order, then joins them with ",
        /// ". Sick-pay entries include their starting day. Amounts are formatted with
        /// toEuroStringOhneCents, but the deductible uses toEuroString. Example: no sick pay, a
        /// nonzero hospital allowance, ChefarztBehandlung and Sehhilfen true gives "KHT
        /// &lt;amount&gt;, Chefarzt, Sehhilfen".
        /// </summary>
        public string GetLeistungsText()
        {
            List<string> text = new List<string>();
            if (krankengeld != 0) text.Add("KT " + krankengeld.toEuroStringOhneCents() + " ab " + krankengeldAbTag.ToString() + " Tage)");
            if (krankengeld2 != 0) text.Add("KT " + krankengeld2.toEuroStringOhneCents() + " ab " + krankengeld2AbTag.ToString() + " Tage)");
            if (krankengeld3 != 0) text.Add("KT " + krankengeld3.toEuroStringOhneCents() + " ab " + krankengeld3AbTag.ToString() + " Tage)");
            if (krankenhausTagegeld != 0) text.Add("KHT " + krankenhausTagegeld.toEuroStringOhneCents());
            // KVStationaerZusatzConverter.Convert supplies the label; kein adds no entry.
            if (stationarÄrzte != eKVStationaerZusatz.kein) text.Add(KVStationaerZusatzConverter.Convert(stationarÄrzte));
            if (chefarztBehandlung) text.Add("Chefarzt");
            if (zahnzusatzversicherung) text.Add("Zahnzusatz");
            if (stationareLeistungen) text.Add("Stationär");
            if (ambulanteLeistungen) text.Add("Ambulant");
            if (sehhilfen) text.Add("Sehhilfen");
            if (heilpraktiker) text.Add("Heilpraktiker");
            if (auslandskrankenversicherung) text.Add("Ausland");
            if (selbstbehalt != 0) text.Add("SB: " + selbstbehalt.toEuroString());

            // When no benefit is set the list stays empty and an empty string is returned.
            if (text == null || text.Count == 0) return "";
            return String.Join(", ", text);
        }

        /// <summary>
        /// Writes fields directly, so no PropertyChanged event is raised for the reset values and
        /// CheckMinMax does not run. Familienversicherung keeps its current value.
        /// </summary>
        public void Clear()
        {
            krankengeld = 0;
            krankengeld2 = 0;
            krankengeld3 = 0;
            krankengeldAbTag = 43;
            krankengeld2AbTag = 43;
            krankengeld3AbTag = 43;
            krankenhausTagegeld = 0;
            sehhilfen = false;
            heilpraktiker = false;
            chefarztBehandlung = false;
            zahnzusatzversicherung = false;
            sehhilfen = false;
            auslandskrankenversicherung = false;
            // kein is the value that IsEmpty and GetLeistungsText treat as having no supplement.
            stationarÄrzte = eKVStationaerZusatz.kein;
            stationareLeistungen = false;
            ambulanteLeistungen = false;
            selbstbehalt = 0;
        }

        /// <summary>
        /// Pushes this instance's values into r through r's public setters. r therefore raises
        /// PropertyChanged for each value that differs, and its amounts, starting days and
        /// deductible pass through CheckMinMax again. Familienversicherung is not transferred, and
        /// r must not be null.
        /// </summary>
        public void Copy(LeistungenKrankenversicherung r)
        {
            r.Krankengeld =  krankengeld;
            r.Krankengeld2 = krankengeld2;
            r.Krankengeld3 = krankengeld3;
            r.KrankengeldAbTag = krankengeldAbTag;
            r.Krankengeld2AbTag = krankengeld2AbTag;
            r.Krankengeld3AbTag = krankengeld3AbTag;
            r.KrankenhausTagegeld = krankenhausTagegeld;
            r.Sehhilfen = sehhilfen;
            r.Heilpraktiker = heilpraktiker;
            r.ChefarztBehandlung = chefarztBehandlung;
            r.Zahnzusatzversicherung = zahnzusatzversicherung;
            r.Sehhilfen = sehhilfen;
            r.Auslandskrankenversicherung = auslandskrankenversicherung;
            r.StationaerZusatz = stationarÄrzte;
            r.AmbulanteLeistungen = ambulanteLeistungen;
            r.StationaereLeistungen = stationareLeistungen;
            r.Selbstbehalt = selbstbehalt;
        }

        /// <summary>
        /// Creates a new instance and assigns its fields directly, so the new object raises no
        /// change events and CheckMinMax does not run. Unlike Copy, this also carries
        /// Familienversicherung. Every field is a value type or an enum, so the result shares no
        /// state with the source.
        /// </summary>
        public LeistungenKrankenversicherung DeepCopy()
        {
            LeistungenKrankenversicherung result = new LeistungenKrankenversicherung();
            result.krankengeld = this.krankengeld;
            result.krankengeldAbTag = this.krankengeldAbTag;
            result.krankengeld2 = this.krankengeld2;
            result.krankengeld2AbTag = this.krankengeld2AbTag;
            result.krankengeld3 = this.krankengeld3;
            result.krankengeld3AbTag = this.krankengeld3AbTag;
            result.krankenhausTagegeld = this.krankenhausTagegeld;
            result.sehhilfen = this.sehhilfen;
            result.heilpraktiker = this.heilpraktiker;
            result.chefarztBehandlung = this.chefarztBehandlung;
            result.zahnzusatzversicherung = this.zahnzusatzversicherung;
            result.stationarÄrzte = this.stationarÄrzte;
            result.ambulanteLeistungen = this.ambulanteLeistungen;
            result.auslandskrankenversicherung = this.auslandskrankenversicherung;
            result.stationareLeistungen = this.stationareLeistungen;
            result.selbstbehalt = this.selbstbehalt;
            result.familienversicherung = this.familienversicherung;
            return result;
        }
    }
}

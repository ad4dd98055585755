/*
 * Keeps the cost settings of one variant in private fields behind change-notifying setters, six of
 * which pass the value through MinMaxHelper.CheckMinMax before storing it. IsEmpty, Anwenden,
 * KostenUebernehmen and GesamtKostenText all read the fields directly rather than the properties,
 * and each treats them differently. Anwenden fills Berechnungsdaten and folds two values into one.
 * KostenUebernehmen fills the calculation object and also rewrites Ergebnis.KostenBeruecksichtigt.
 * GesamtKostenText turns the nonzero values into a sentence fragment. Nothing is cached, so each
 * call reflects the field values at that moment.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.TabellenRechner
{
    /// <summary>
    /// Holds the cost inputs of one variant. Properties raise PropertyChanged for binding and carry
    /// XMLParser attributes for storage; KostenUebernehmen copies the values into the calculation object.
    /// </summary>
    public sealed class KostenEingaben : ViewModelBase
    {
       
        KostenErgebnisse _Ergebnis;
        double _Betakosten;
        double _AusgabekostenSpar;
        double _KostenAufAnfangskapital;
        double _Abschkusskosten;
        /// <summary>
        /// A count of years. Anwenden multiplies it by 12 for AbschlussKostenMonate, e.g. 5 gives
        /// 60, while KostenUebernehmen passes it unchanged as AbschlusskostenJahre.
        /// </summary>
        int _AbschkusskostenDauer;
        double _KostenAufGebildetesKapital;
        double _AbschlusskostenEuro;
        /// <summary>
        /// Unlike _AbschkusskostenDauer, this year count is never converted to months. Anwenden
        /// passes it as EinmalKostenBasis and KostenUebernehmen passes it as
        /// AbschlusskostenEuroJahre.
        /// </summary>
        int _AbschkusskostenEuroDauer;
        double _KostenAufSparrate;
        double _TER;
        double _Verwaltungskosten;
        double _VerwaltungskostenSparrate;
        double _Sonstigekosten;
        /// <summary>
        /// The constructor creates this object so that KostenUebernehmen can write its label into
        /// it without a null check. Assigning null here would make that later write throw.
        /// </summary>
        [XMLParser(0, 1, "")]
        public KostenErgebnisse Ergebnis
        {
            get { return _Ergebnis; }
            set { _Ergebnis = value; }
        }
        public KostenEingaben()
        {
            Ergebnis = new KostenErgebnisse();
        }
        /// <summary>
        /// Returns true only when every listed field is zero. The durations and both
        /// Verwaltungskosten values are not examined, so a variant with only those set counts as
        /// empty.
        /// </summary>
        public override bool IsEmpty()
        {
            // IsEmpty and KostenUebernehmen can disagree. For example, Abschlusskosten = 3 with
            // AbschkusskostenDauer = 0 makes IsEmpty return false. KostenUebernehmen still labels
            // that variant "keine Kosten", and GesamtKostenText leaves the item out.
            if ((_Abschkusskosten == 0))
            {
                if (_AbschlusskostenEuro == 0 &&
            _KostenAufAnfangskapital == 0 &&
            _KostenAufSparrate == 0 &&
            _KostenAufGebildetesKapital == 0 &&
            _Fixkosten == 0 &&
            _Betakosten == 0 &&
            _AusgabekostenSpar == 0 &&
            _TER == 0 &&
            _Sonstigekosten == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Resets through the setters, so each value that actually changes raises PropertyChanged.
        /// The two Verwaltungskosten values keep their current values.
        /// </summary>
        public void Clear()
        {
            Abschlusskosten = 0.0;
            AbschkusskostenDauer = 0; 
             AbschlusskostenEuro = 0.0;
             AbschkusskostenEuroDauer = 0;
 KostenAufAnfangskapital = 0.0;
         KostenAufSparrate = 0.0;
         KostenAufGebildetesKapital = 0.0;
         Fixkosten = 0.0;
         // AusgabekostenEinmal is the property over _Betakosten, so this line clears the value
         // that Anwenden and KostenUebernehmen pass on as the charge on initial capital.
         AusgabekostenEinmal = 0.0;
         AusgabekostenSpar = 0.0;
         TER = 0.0;
         SonstigeKosten = 0.0;
        }

        /// <summary>
        /// This is a public field, so writing it directly bypasses the notification the Fixkosten
        /// property raises.
        /// </summary>
        public double _Fixkosten;
        /// <summary>
        /// Backed by _Betakosten. KostenUebernehmen passes that field as AgioAnfangskapital, and GesamtKostenText reports it as
        /// "Ausgabekosten auf Anfangskapital".
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AusgabekostenEinmal
        {
            get { return _Betakosten; }
            set
            {
                // Because of this equality guard, assigning the current value raises no
                // PropertyChanged. Every setter below follows the same pattern.
                if (value != this._Betakosten)
                {
                    this._Betakosten = value;
                    OnPropertyChanged("AusgabekostenEinmal");
                }
            }
        }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
        public double AusgabekostenSpar
        {
            get { return _AusgabekostenSpar; }
            set
            {
                if (value != this._AusgabekostenSpar)
                {
                    this._AusgabekostenSpar = value;
                    OnPropertyChanged("AusgabekostenSpar");
                }
            }
        }
         /// <summary>
         /// Anwenden and GesamtKostenText ignore this value too. Apart from IsEmpty, it only
         /// switches the KostenBeruecksichtigt label.
         /// </summary>
         [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double KostenAufAnfangskapital
         {
             get { return _KostenAufAnfangskapital; }
             set
             {
                 if (value != this._KostenAufAnfangskapital)
                 {
                     this._KostenAufAnfangskapital = value;
                     OnPropertyChanged("KostenAufAnfangskapital");
                 }
             }
         }
        /// <summary>
        /// This is a percentage, formatted with toProzentString. Anwenden passes it on as
        /// AbschlussKosten even when AbschkusskostenDauer is 0, which then gives zero months.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double Abschlusskosten
         {
             get { return _Abschkusskosten; }
             set
             {
                 if (value != this._Abschkusskosten)
                 {
                     this._Abschkusskosten = value;
                     OnPropertyChanged("Abschlusskosten");
                 }
             }
         }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public int AbschkusskostenDauer
         {
             get { return _AbschkusskostenDauer; }
             set
             {
                 if (value != this._AbschkusskostenDauer)
                 {
                     this._AbschkusskostenDauer = value;
                     OnPropertyChanged("AbschkusskostenDauer");
                 }
             }
         }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double KostenAufGebildetesKapital
         {
             get { return _KostenAufGebildetesKapital; }
             set
             {
                 // The value goes through CheckMinMax by ref with limit 10 before the comparison,
                 // so the stored and notified value is the checked one. The other checked setters
                 // work the same way, with limits 100 or 20.
                 MinMaxHelper.CheckMinMax(ref value, 10);
                 if (value != this._KostenAufGebildetesKapital)
                 {
                     this._KostenAufGebildetesKapital = value;
                     OnPropertyChanged("KostenAufGebildetesKapital");
                 }
             }
         }
        /// <summary>
        /// This is a yearly euro amount. GesamtKostenText prints it with toEuroString as "Fixkosten
        /// p. a.", and Anwenden maps it to LaufendeKostenFix.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double Fixkosten
         {
             get { return _Fixkosten; }
             set
             {
                 if (value != this._Fixkosten)
                 {
                     this._Fixkosten = value;
                     OnPropertyChanged("Fixkosten");
                 }
             }
         }
        /// <summary>
        /// This is a euro amount, not a percentage. Anwenden passes it as EinmalKosten, and its
        /// duration goes along unconverted as EinmalKostenBasis.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double AbschlusskostenEuro
         {
             get { return _AbschlusskostenEuro; }
             set
             {
                 if (value != this._AbschlusskostenEuro)
                 {
                     this._AbschlusskostenEuro = value; 
                     OnPropertyChanged("AbschlusskostenEuro");
                 }
             }
         }
         [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public int AbschkusskostenEuroDauer
         {
             get { return _AbschkusskostenEuroDauer; }
             set
             {
                 if (value != this._AbschkusskostenEuroDauer)
                 {
                     this._AbschkusskostenEuroDauer = value;
                     OnPropertyChanged("AbschkusskostenEuroDauer");
                 }
             }
         }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double KostenAufSparrate
         {
             get { return _KostenAufSparrate; }
             set
             {
                 // The limit is 100 here. Like KostenAufAnfangskapital, this value is not written
                 // by Anwenden and is not listed by GesamtKostenText.
                 MinMaxHelper.CheckMinMax(ref value, 100);
                 if (value != this._KostenAufSparrate)
                 {
                     this._KostenAufSparrate = value;
                     OnPropertyChanged("KostenAufSparrate");
                 }
             }
         }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double TER
         {
             get { return _TER; }
             set
             {
                 // The limit is 20. The value becomes FondsKosten in Anwenden and
                 // Gesamtkostenquote in KostenUebernehmen. This setter compares in the reverse
                 // order, with the same effect.
                 MinMaxHelper.CheckMinMax(ref value, 20);
                 if (_TER != value)
                 {
                     this._TER = value;
                     OnPropertyChanged("TER");
                 }
             }
         }
        /// <summary>
        /// In Anwenden this value is added to AusgabekostenEinmal, so 1 and 2 give a
        /// KostenAnfangskapital of 3. KostenUebernehmen keeps the two apart as
        /// VerwaltungskostenAnfangskapital and AgioAnfangskapital.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double VerwaltungskostenAnfangskapital
         {
             get { return _Verwaltungskosten; }
             set
             {
                 MinMaxHelper.CheckMinMax(ref value, 100);
                 if (_Verwaltungskosten != value)
                 {
                     this._Verwaltungskosten = value;
                     OnPropertyChanged("VerwaltungskostenAnfangskapital");
                 }
             }
         }
        /// <summary>
        /// This becomes VerwaltungsKosten in Anwenden and VerwaltungskostenBeitrag in
        /// KostenUebernehmen, each time under a different name than the property.
        /// </summary>
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double VerwaltungskostenSparrate
         {
             get { return _VerwaltungskostenSparrate; }
             set
             {
                 MinMaxHelper.CheckMinMax(ref value, 100);
                 if (_VerwaltungskostenSparrate != value)
                 {
                     this._VerwaltungskostenSparrate = value;
                     OnPropertyChanged("VerwaltungskostenSparrate");
                 }
             }
         }
        [XMLParser(0, 1, "", WriteIfDefaultValue = false)]
         public double SonstigeKosten
         {
             get { return _Sonstigekosten; }
             set
             {
                 // The limit is 20. GesamtKostenText formats the value as a yearly percentage.
                 MinMaxHelper.CheckMinMax(ref value, 20);
                 if (_Sonstigekosten != value)
                 {
                     this._Sonstigekosten = value;
                     OnPropertyChanged("SonstigeKosten");
                 }
             }
         }
        /// <summary>
        /// Hands the costs to the savings-plan data of Sparrechner.
        /// </summary>
        internal void Anwenden(Berechnungsdaten daten)
        {
            daten.AbschlussKosten = _Abschkusskosten;
            // The stored duration is in years and the target expects months. For example,
            // AbschkusskostenDauer = 3 becomes 36.
            daten.AbschlussKostenMonate = _AbschkusskostenDauer * 12;
            daten.EinmalKosten = _AbschlusskostenEuro;
            daten.EinmalKostenBasis = _AbschkusskostenEuroDauer;
            daten.KostenAnfangskapital = _Betakosten + _Verwaltungskosten;
            daten.RatenKostenProzent = _AusgabekostenSpar;
            // RatenKostenFix and DepotKosten get no input from this class. Each call sets them to
            // 0.0, which overwrites whatever daten held before.
            daten.RatenKostenFix = 0.0;
            daten.VerwaltungsKosten = _VerwaltungskostenSparrate;
            daten.LaufendeKostenProzent = _KostenAufGebildetesKapital;
            daten.LaufendeKostenFix = _Fixkosten;
            daten.DepotKosten = 0.0;
            daten.FondsKosten = _TER;
            daten.SonstigeKosten = _Sonstigekosten;
        }

        /// <summary>
        /// Hands the costs to the parameters of the required-savings-rate table.
        /// </summary>
        internal void KostenUebernehmen(Eingabeparameter parameter)
        {
            // This forwards to the overload below, so the KostenBeruecksichtigt label is updated
            // on this path as well.
            KostenUebernehmen(parameter.Berechnung);
        }

        /// <summary>
        /// KostenAufSparrate and KostenAufAnfangskapital are not copied. They only affect the
        /// KostenBeruecksichtigt label below.
        /// </summary>
        internal void KostenUebernehmen(A.KapitalberechnungEingaben berechnung)
        {
            // All twelve cost fields are overwritten on each call. Because rechneSpalte reuses one
            // calculation object for every variant, this is what keeps one variant's costs out of
            // the next.
            berechnung.AbschlusskostenProzent = _Abschkusskosten;
            berechnung.AbschlusskostenJahre = _AbschkusskostenDauer;
            berechnung.AbschlusskostenEuro = _AbschlusskostenEuro;
            berechnung.AbschlusskostenEuroJahre = _AbschkusskostenEuroDauer;
            berechnung.VerwaltungskostenAnfangskapital = _Verwaltungskosten;
            berechnung.VerwaltungskostenBeitrag = _VerwaltungskostenSparrate;
            berechnung.Kapitalkosten = _KostenAufGebildetesKapital;
            berechnung.Fixkosten = _Fixkosten;
            berechnung.AgioAnfangskapital = _Betakosten;
            berechnung.AgioBeitrag = _AusgabekostenSpar;
            berechnung.Gesamtkostenquote = _TER;
            berechnung.SonstigeKosten = _Sonstigekosten;

            // A closing cost, whether a percentage or a euro amount, counts only together with a
            // nonzero duration. Every other field counts on its own.
            if (
 (_Abschkusskosten != 0 && _AbschkusskostenDauer != 0)
 ||
 (_AbschlusskostenEuro != 0 && _AbschkusskostenEuroDauer != 0)

 || (_KostenAufSparrate != 0
 || this._KostenAufAnfangskapital != 0
 || _Verwaltungskosten != 0
 || _VerwaltungskostenSparrate != 0
 || _KostenAufGebildetesKapital != 0
 || _Fixkosten != 0
 || _Betakosten != 0
 || _AusgabekostenSpar != 0
 || _TER != 0
 || _Sonstigekosten != 0))
            {
                // Ergebnis is rewritten on every call. For example, TER = 0.5 alone gives "Kosten
                // berücksichtigt", while Abschlusskosten = 3 with a duration of 0 and nothing else
                // set gives "keine Kosten".
                Ergebnis.KostenBeruecksichtigt = "Kosten berücksichtigt";
            }
            else
            {
                Ergebnis.KostenBeruecksichtigt = "keine Kosten";
            }

        }
       
        /// <summary>
        /// Lists each nonzero cost followed by ", ". The same duration rule as in KostenUebernehmen applies to
        /// closing costs. An empty result means no costs are set.
        /// </summary>
        public string GesamtKostenText
        {
            get 
            {
                string text = string.Empty;
                // Both closing-cost items start with "Abschlusskosten von", so when the percentage
                // and the euro amount are both set, the text shows that phrase twice.
                if (_Abschkusskosten != 0 && _AbschkusskostenDauer != 0)
                {
                    text += "Abschlusskosten von " + _Abschkusskosten.toProzentString(true) + " verteilt auf " + _AbschkusskostenDauer.ToString() + " Jahre, ";
                }
                if ((_AbschlusskostenEuro != 0 && _AbschkusskostenEuroDauer != 0))
                {
                    text += "Abschlusskosten von " + _AbschlusskostenEuro.toEuroString() + " verteilt auf " + _AbschkusskostenEuroDauer + " Jahre, ";
                }
                // Both Verwaltungskosten items begin with a space. After another item this gives a
                // double space following ", ", and as the first item it makes the whole text start
                // with a space.
                if(_Verwaltungskosten!=0)
                {
                    text += " Verwaltungskosten auf Anfangskapital " + _Verwaltungskosten.toProzentString(true) + ", ";
                }
                if (_VerwaltungskostenSparrate != 0)
                {
                    text += " Verwaltungskosten auf Sparrate " + _VerwaltungskostenSparrate.toProzentString(true) + ", ";

                }
                
                // Items are appended in a fixed order that does not follow the order of the
                // properties, so the text lists Verwaltungskosten before the yearly capital cost.
                if (_KostenAufGebildetesKapital != 0)
                {
                    text +=  "Kosten auf gebildetes Kapital von " + _KostenAufGebildetesKapital.toProzentString(true) + " p. a., ";
                }
                if (_Fixkosten != 0)
                {
                    text += "Fixkosten p. a. " + _Fixkosten.toEuroString() + ", ";
                }
                if(_Betakosten !=0)
                {
                    text += "Ausgabekosten auf Anfangskapital " + _Betakosten.toProzentString(true) + ", ";
                }
                if (_AusgabekostenSpar != 0)
                {
                    text += "Ausgabekosten auf Sparrate " + _AusgabekostenSpar.toProzentString(true) + ", ";
                }
                if (_TER != 0)
                {
                    text += "TER von " + _TER.toProzentString(true) + " p. a., ";
                }
                if (_Sonstigekosten != 0)
                {
                    text += "Sonstige Kosten von " + _Sonstigekosten.toProzentString(true) + " p. a., ";
                }
                // Removes the trailing ", " after the last item; when only TER is set, the result
                // ends in "p. a." with no comma.
                if (text.Length > 0)
                {
                    text = text.Substring(0, text.Length - 2);
                }
                return text;
            }
        }
    }
}

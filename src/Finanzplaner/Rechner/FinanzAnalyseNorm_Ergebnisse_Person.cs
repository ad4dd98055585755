/*
 * Holds one person's results from the norm financial analysis as plain stored values. Each income
 * category has a double amount paired with a string and a TooltipTableObject. There are also four
 * eVisibility switches, a total and a free amount. Nothing here calculates: a caller fills every
 * property and the view reads them. The class derives from ViewModelBase, but each setter only
 * writes its backing field and raises nothing itself, so values are picked up when read, not
 * announced when changed.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public class FinanzAnalyseNorm_Ergebnisse_Person : ViewModelBase
    {
        /// <summary>
        /// Backs Nettoerwerbseinkommen. Despite the field name, the property converts nothing, so
        /// an amount written here is read back unchanged.
        /// </summary>
        private double _NettoerwerbseinkommenBrutto;
        public double Nettoerwerbseinkommen { get { return _NettoerwerbseinkommenBrutto; } set { _NettoerwerbseinkommenBrutto = value; } }

        /// <summary>
        /// Unset companion strings stay null, as do the TooltipTableObject fields, so a view that
        /// reads them before the caller fills them gets null rather than empty text.
        /// </summary>
        private string _NettoerwerbseinkommenTTT;

        public string NettoerwerbseinkommenTTT
        {
            get { return _NettoerwerbseinkommenTTT; }
            set { _NettoerwerbseinkommenTTT = value; }
        }





        /// <summary>
        /// Every amount in this class comes with this pair. The string and the TooltipTableObject
        /// are set independently, and nothing ties them to the double or to each other.
        /// </summary>
        private TooltipTableObject _NettoerwerbseinkommenTTTObject;

        public TooltipTableObject NettoerwerbseinkommenTTTObject
        {
            get { return _NettoerwerbseinkommenTTTObject; }
            set { _NettoerwerbseinkommenTTTObject = value; }
        }












        /// <summary>
        /// Uses the same layout of one value plus two companions as the earned income above.
        /// </summary>
        private double _NettoeinkommenVermietungVerpachtung;
        public double NettoeinkommenVermietungVerpachtung { get { return _NettoeinkommenVermietungVerpachtung; } set { _NettoeinkommenVermietungVerpachtung = value; } }
        private string _NettoeinkommenVermietungVerpachtungTTT;
        public string NettoeinkommenVermietungVerpachtungTTT
        {
            get { return _NettoeinkommenVermietungVerpachtungTTT; }
            set { _NettoeinkommenVermietungVerpachtungTTT = value; }
        }
        private TooltipTableObject _NettoeinkommenVermietungVerpachtungTTTObject;
        public TooltipTableObject NettoeinkommenVermietungVerpachtungTTTObject
        {
            get { return _NettoeinkommenVermietungVerpachtungTTTObject; }
            set { _NettoeinkommenVermietungVerpachtungTTTObject = value; }
        }












        /// <summary>
        /// The Betrieb and Sonstige amounts sit beside Nettovermoegenseinkommen. No property here
        /// sums them into it, so the caller decides whether the total includes its parts.
        /// </summary>
        private double _NettovermoegenseinkommenBetrieb;
        public double NettovermoegenseinkommenBetrieb { get { return _NettovermoegenseinkommenBetrieb; } set { _NettovermoegenseinkommenBetrieb = value; } }
        private string _NettovermoegenseinkommenBetriebTTT;
        public string NettovermoegenseinkommenBetriebTTT
        {
            get { return _NettovermoegenseinkommenBetriebTTT; }
            set { _NettovermoegenseinkommenBetriebTTT = value; }
        }
        private TooltipTableObject _NettovermoegenseinkommenBetriebTTTObject;

        public TooltipTableObject NettovermoegenseinkommenBetriebTTTObject
        {
            get { return _NettovermoegenseinkommenBetriebTTTObject; }
            set { _NettovermoegenseinkommenBetriebTTTObject = value; }
        }













        private double _Nettovermoegenseinkommen;
        public double Nettovermoegenseinkommen { get { return _Nettovermoegenseinkommen; } set { _Nettovermoegenseinkommen = value; } }
        private string _NettovermoegenseinkommenTTT;
        public string NettovermoegenseinkommenTTT { get { return _NettovermoegenseinkommenTTT; } set { _NettovermoegenseinkommenTTT = value; } }
        private TooltipTableObject _NettovermoegenseinkommenTTTObject;

        public TooltipTableObject NettovermoegenseinkommenTTTObject
        {
            get { return _NettovermoegenseinkommenTTTObject; }
            set { _NettovermoegenseinkommenTTTObject = value; }
        }













        /// <summary>
        /// Amounts may be negative or zero, because no setter checks or clamps the double it
        /// receives.
        /// </summary>
        private double _Nettorenteneinkommen;
        public double Nettorenteneinkommen { get { return _Nettorenteneinkommen; } set { _Nettorenteneinkommen = value; } }
        private string _NettorenteneinkommenTTT;
        public string NettorenteneinkommenTTT { get { return _NettorenteneinkommenTTT; } set { _NettorenteneinkommenTTT = value; } }
        private TooltipTableObject _NettorenteneinkommenTTTObject;

        public TooltipTableObject NettorenteneinkommenTTTObject
        {
            get { return _NettorenteneinkommenTTTObject; }
            set { _NettorenteneinkommenTTTObject = value; }
        }













        private double _NettovermoegenseinkommenSonstige;
        public double NettovermoegenseinkommenSonstige { get { return _NettovermoegenseinkommenSonstige; } set { _NettovermoegenseinkommenSonstige = value; } }
        private string _NettovermoegenseinkommenSonstigeTTT;
        public string NettovermoegenseinkommenSonstigeTTT
        {
            get { return _NettovermoegenseinkommenSonstigeTTT; }
            set { _NettovermoegenseinkommenSonstigeTTT = value; }
        }
        private TooltipTableObject _NettovermoegenseinkommenSonstigeTTTObject;

        public TooltipTableObject NettovermoegenseinkommenSonstigeTTTObject
        {
            get { return _NettovermoegenseinkommenSonstigeTTTObject; }
            set { _NettovermoegenseinkommenSonstigeTTTObject = value; }
        }













        /// <summary>
        /// SonstigeNettoeinkommen is a separate slot from NettovermoegenseinkommenSonstige. The two
        /// are stored in different fields and are never copied into each other.
        /// </summary>
        private double _SonstigeNettoeinkommen;
        public double SonstigeNettoeinkommen { get { return _SonstigeNettoeinkommen; } set { _SonstigeNettoeinkommen = value; } }
        private string _SonstigeNettoeinkommenTTT;
        public string SonstigeNettoeinkommenTTT { get { return _SonstigeNettoeinkommenTTT; } set { _SonstigeNettoeinkommenTTT = value; } }
        private TooltipTableObject _SonstigeNettoeinkommenTTTObject;

        public TooltipTableObject SonstigeNettoeinkommenTTTObject
        {
            get { return _SonstigeNettoeinkommenTTTObject; }
            set { _SonstigeNettoeinkommenTTTObject = value; }
        }







        /// <summary>
        /// The four eVisibility properties are plain switches set by the caller. None is derived
        /// from the amounts, so showing a section and filling its values are separate steps.
        /// </summary>
        private eVisibility _ZeigeBedarfHiBLi_Rente;
        public eVisibility ZeigeBedarfHiBLi_Rente { get { return _ZeigeBedarfHiBLi_Rente; } set { _ZeigeBedarfHiBLi_Rente = value; } }








        private eVisibility _ZeigeAbzusicherndenBedarf;
        public eVisibility ZeigeAbzusicherndenBedarf { get { return _ZeigeAbzusicherndenBedarf; } set { _ZeigeAbzusicherndenBedarf = value; } }








        private eVisibility _ZeigeBerufsangaben;
        public eVisibility ZeigeBerufsangaben { get { return _ZeigeBerufsangaben; } set { _ZeigeBerufsangaben = value; } }








        private eVisibility _ZeigeLohnfortzahlung;
        public eVisibility ZeigeLohnfortzahlung { get { return _ZeigeLohnfortzahlung; } set { _ZeigeLohnfortzahlung = value; } }








        /// <summary>
        /// AbzusicherndenBedarf has only the string and object companions here, and its amount is
        /// not stored in this class. ZeigeAbzusicherndenBedarf is set independently of both.
        /// </summary>
        private string _AbzusicherndenBedarfTTT;
        public string AbzusicherndenBedarfTTT
        {
            get { return _AbzusicherndenBedarfTTT; }
            set { _AbzusicherndenBedarfTTT = value; }
        }

        private TooltipTableObject _AbzusicherndenBedarfTTTObject;

        public TooltipTableObject AbzusicherndenBedarfTTTObject
        {
            get { return _AbzusicherndenBedarfTTTObject; }
            set { _AbzusicherndenBedarfTTTObject = value; }
        }






        /// <summary>
        /// This total is stored, not computed. The setter accepts any double, so it matches the
        /// income properties above only if the caller sums them before assigning.
        /// </summary>
        private double _SummeNettoeinkommen;
        public double SummeNettoeinkommen { get { return _SummeNettoeinkommen; } set { _SummeNettoeinkommen = value; } }








        /// <summary>
        /// FreierDispo is also written from outside. Like every property here, it holds its type's
        /// default until assigned, which is 0 for this double.
        /// </summary>
        private double _FreierDispo;
        public double FreierDispo { get { return _FreierDispo; } set { _FreierDispo = value; } }






    }
}

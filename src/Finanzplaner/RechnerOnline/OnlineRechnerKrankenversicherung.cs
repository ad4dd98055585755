/*
 * Supplies the health-insurance step of the online calculator: fixed texts on four supplementary
 * insurances, a general note on statutory coverage, and a check on whether the intermediate result
 * is shown. The constructor fills each entry with a label, a benefit intro, a benefit list and a
 * cost range. ZeigeKVZwischenergebnis walks the client, the partner and the children. It passes
 * one shared status by reference through PruefeKrankenversicherung.
 */
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    public class OnlineRechnerKrankenversicherung
    {
        /// <summary>
        /// Builds the four entries shown in the calculator; ZahnzusatzversicherungDruck is not set
        /// here and stays null unless a caller assigns it.
        /// </summary>
        public OnlineRechnerKrankenversicherung()
        {
            Zahnzusatzversicherung = new OnlineRechnerKrankenversicherungEintrag();
            Zahnzusatzversicherung.Beschriftung = "Zahnzusatzversicherung";
            Zahnzusatzversicherung.TextLeistungen = "Eine Zahnzusatzversicherung deckt meistens die folgenden Leistungen ab:";
            Zahnzusatzversicherung.ListeLeistungen = new List<string>()
            {
                "Zahnersatz (z. B. Implantate, Kronen, Brücken)",
                "Prophylaxe (z. B. Zahnreinigung)",
                "Zahnbehandlung (z. B. Füllungen, Wurzelbehandlung)",
                "Kieferorthopädie (z. B. Zahnspangen)"
            };
            Zahnzusatzversicherung.TextKosten = "Die Kosten einer Zahnzusatzversicherung belaufen sich im Schnitt auf ca. 8 € bis 55 € monatlich";

            Auslandskrankenversicherung = new OnlineRechnerKrankenversicherungEintrag();
            Auslandskrankenversicherung.Beschriftung = "Auslandsreisekrankenversicherung";
            Auslandskrankenversicherung.TextLeistungen = "Eine Auslandsreisekrankenversicherung deckt meistens die folgenden Leistungen ab:";
            Auslandskrankenversicherung.ListeLeistungen = new List<string>()
            {
                "Zahnbehandlung im Ausland",
                "Übernahme von Bergungskosten",
                "Krankenrücktransport zum Wohnort"
            };
            Auslandskrankenversicherung.TextKosten = "Die Kosten einer Auslandskrankenversicherung belaufen sich im Schnitt auf ca. 8 € bis 154 € jährlich";

            Heilpraktiker = new OnlineRechnerKrankenversicherungEintrag();
            Heilpraktiker.Beschriftung = "Heilpraktiker Zusatzversicherung";
            Heilpraktiker.TextLeistungen = "Eine Heilpraktiker Zusatzversicherung deckt meistens die folgenden Leistungen ab";
            Heilpraktiker.ListeLeistungen = new List<string>()
            {
                "Naturheilkunde durch Heilpraktiker",
                "Naturheilkunde durch Ärzte",
                "Osteopathie",
                "Traditionelle Chinesische Medizin"
            };
            Heilpraktiker.TextKosten = "Die Kosten einer Heilpraktiker Zusatzversicherung belaufen sich im Schnitt auf ca. 8 € bis 57 € monatlich";

            Sehhilfen = new OnlineRechnerKrankenversicherungEintrag();
            Sehhilfen.Beschriftung = "Sehhilfen / Brillen Zusatzversicherung";
            Sehhilfen.TextLeistungen = "Eine Sehhilfen / Brillen Zusatzversicherung deckt meistens die folgenden Leistungen ab:";
            Sehhilfen.ListeLeistungen = new List<string>()
            {
                "Brillen und Kontaktlinsen",
                "Sonnenbrillen mit Sehstärke",
                "Augenlaser-Operationen"
            };
            Sehhilfen.TextKosten = "Die Kosten einer Sehhilfen-/ Brillen-Zusatzversicherung belaufen sich im Schnitt auf ca. 4 € bis 57 € monatlich";
        }

        /// <summary>
        /// Returns true as soon as any checked person is insured privately or with Beihilfe plus
        /// PKV. It returns false when none is, including when every insurance is null; a null case
        /// also returns true.
        /// </summary>
        public static Boolean ZeigeKVZwischenergebnis(Fall3P_VI fall)
        {
            if (fall == null)
            {
                //Gib TRUE zurück im Fehlerfall
                return true;
            }

            // ZeigeBox starts true and can only be switched to false, so the order of the checks
            // does not change the result.
            var status = new Anzeigestatus() { ZeigeBox = true };
            if (fall.Kunde != null)
            {
                PruefeKrankenversicherung(fall.Kunde.Krankenversicherung, ref status);
            }

            // The partner's insurance is checked only for the three partnered family states; for
            // any other state an existing Partner is ignored.
            switch (fall.Familienstand)
            {
                case Finanzplaner.Daten3P.VI.Enums.eFamilienstand3P_VI.eheaehnlicheGemeinschaft:
                case Finanzplaner.Daten3P.VI.Enums.eFamilienstand3P_VI.verheiratet:
                case Finanzplaner.Daten3P.VI.Enums.eFamilienstand3P_VI.eingetrageneLebenspartnerschaft:
                    {
                        if (fall.Partner != null)
                        {
                            PruefeKrankenversicherung(fall.Partner.Krankenversicherung, ref status);
                        }
                        break;
                    }
            }

            // Null children are skipped; each other child's insurance is checked.
            if (fall.Kinder != null)
            {
                foreach (Kind3P_VI objKind in fall.Kinder)
                {
                    if (objKind != null)
                    {
                        PruefeKrankenversicherung(objKind.Krankenversicherung, ref status);
                    }
                }
            }

            // The value is inverted, so true means at least one private insurance was found.
            return !status.ZeigeBox;
        }


        /// <summary>
        /// Fixed explanatory text, the same for every case.
        /// </summary>
        public String Hinweis
        {
            get
            {
                return "Bitte beachten Sie, dass die Gesetzliche Krankenversicherung (GKV) in vielen Fällen nicht ausreichend leistet. Stattdessen können Zusatzversicherungen sinnvoll zum Ausgleich abgeschlossen werden. Eine Private Krankenversicherung (PKV) kann interessant sein, sofern die Voraussetzungen gegeben sind. Zur Ergänzung der gesetzlichen KV-Leistungen können folgende Zusatzversicherungen helfen ungedeckte Kosten zu bezahlen.";
            }
        }

        public OnlineRechnerKrankenversicherungEintrag Zahnzusatzversicherung
        { get; set; }

        public OnlineRechnerKrankenversicherungEintrag ZahnzusatzversicherungDruck
        { get; set; }

        public OnlineRechnerKrankenversicherungEintrag Auslandskrankenversicherung
        { get; set; }

        public OnlineRechnerKrankenversicherungEintrag Heilpraktiker
        { get; set; }

        public OnlineRechnerKrankenversicherungEintrag Sehhilfen
        { get; set; }

        /// <summary>
        /// Clears ZeigeBox for the two private types; a null insurance or any other type leaves the
        /// status unchanged.
        /// </summary>
        private static void PruefeKrankenversicherung(KV3P_VI kv, ref Anzeigestatus status)
        {
            if (kv != null)
            {
                if (kv.Versicherungstyp == eKrankenversicherung3P_VI.BeihilfeMitPKV ||
                    kv.Versicherungstyp == eKrankenversicherung3P_VI.Privat)
                {
                    status.ZeigeBox = false;
                }
            }

        }

        /// <summary>
        /// Anzeigestatus is a value type, so PruefeKrankenversicherung must take it by ref for its
        /// change to reach ZeigeKVZwischenergebnis.
        /// </summary>
        private struct Anzeigestatus
        {
            public Boolean ZeigeBox;
        }
    }

}

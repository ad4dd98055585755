/*
 * Converts PSD2 data in both directions between this class and Data.PSD2.PSD2Daten. ConvertToKern
 * writes this object's values into an existing core object: it merges bank accounts and contracts
 * into the core lists and hands each nested part to that part's own converter. ConvertFromKern
 * rebuilds this instance from a core object and returns it. The helper is passed to every nested
 * converter that takes one.
 */
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Data.PSD2;
using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI.PSD2
{
    public class PSD2Daten3P_VI : IConvertibleToKern<Data.PSD2.PSD2Daten>, IConvertibleToKern<Data.PSD2.PSD2Daten, Fall_3PHelper>, IConvertibleFromKern<Data.PSD2.PSD2Daten, PSD2Daten3P_VI>, IConvertibleFromKern<Data.PSD2.PSD2Daten, PSD2Daten3P_VI, Fall_3PHelper>
    {
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public string FinoUserId { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public List<PSD2Bankkonto3P_VI> Bankkonten { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2DatenAusgaben3P_VI Ausgaben { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2DatenEinnahmen3P_VI EinnahmenPerson1 { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public PSD2DatenEinnahmen3P_VI EinnahmenPerson2 { get; set; }

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public List<PSD2DatenVertrag3P_VI> Vertraege { get; set; }

        /// <summary>
        /// Does nothing when the core object is null. FinoUserId goes through Fall_3PHelper.SetGet
        /// with the toKern direction, so the helper decides which of the two setters runs.
        /// </summary>
        public void ConvertToKern(Data.PSD2.PSD2Daten psd2Daten, Fall_3PHelper helper)
        {
            if (psd2Daten == null)
            {
                return;
            }

            Fall_3PHelper.SetGet(FinoUserId, psd2Daten.FinoUserId, x => FinoUserId = x, x => psd2Daten.FinoUserId = x, eDirection.toKern);

            ConvertBankkontenToKern(Bankkonten, psd2Daten.Bankkonten);

            // Null sub-parts on this side are skipped, so the matching core values stay as they
            // were.
            Ausgaben?.ConvertToKern(psd2Daten.Ausgaben, helper);
            EinnahmenPerson1?.ConvertToKern(psd2Daten.EinnahmenPerson1, helper);
            EinnahmenPerson2?.ConvertToKern(psd2Daten.EinnahmenPerson2, helper);

            ConvertVertraegeToKern(Vertraege, psd2Daten.Vertraege, helper);
        }

        public PSD2Daten3P_VI ConvertFromKern(Data.PSD2.PSD2Daten psd2Daten, Fall_3PHelper helper)
        {
            if (psd2Daten == null)
            {
                return null;
            }

            // Every property is replaced with a new empty instance first. The FromKern helpers
            // only append, so without this a second call would duplicate entries. The calls below
            // also use no null checks and depend on these instances.
            Bankkonten = new List<PSD2Bankkonto3P_VI>();
            Ausgaben = new PSD2DatenAusgaben3P_VI();
            EinnahmenPerson1 = new PSD2DatenEinnahmen3P_VI();
            EinnahmenPerson2 = new PSD2DatenEinnahmen3P_VI();
            Vertraege = new List<PSD2DatenVertrag3P_VI>();

            Fall_3PHelper.SetGet(FinoUserId, psd2Daten.FinoUserId, x => FinoUserId = x, x => psd2Daten.FinoUserId = x, eDirection.fromKern);

            ConvertBankkontenFromKern(Bankkonten, psd2Daten.Bankkonten);

            Ausgaben
                .ConvertFromKern(psd2Daten.Ausgaben, helper);
            EinnahmenPerson1
                .ConvertFromKern(psd2Daten.EinnahmenPerson1, helper);
            EinnahmenPerson2
                .ConvertFromKern(psd2Daten.EinnahmenPerson2, helper);

            ConvertVertraegeFromKern(Vertraege, psd2Daten.Vertraege, helper);

            // Returns the same instance it filled, not a copy.
            return this;
        }

        /// <summary>
        /// Merges rather than replaces. For each non-null item, the first core account for which
        /// IsUpdate returns true is updated in place. If none matches, a new empty PSD2Bankkonto is
        /// appended and then filled. Core accounts without a counterpart are kept. Example: two
        /// items here and one core account that matches the first leave the core list with two
        /// entries, the first updated and the second new.
        /// </summary>
        private static void ConvertBankkontenToKern(List<PSD2Bankkonto3P_VI> bankkonten, List<PSD2Bankkonto> psd2BankkontenKern)
        {
            if (bankkonten == null || (bankkonten.Count == 0))
            {
                return;
            }

            foreach (var bankkonto in bankkonten)
            {
                if (bankkonto == null)
                {
                    continue;
                }

                var psd2Bankkonto = psd2BankkontenKern.FirstOrDefault(x => bankkonto.IsUpdate(x));
                if (psd2Bankkonto == null)
                {
                    psd2Bankkonto = new PSD2Bankkonto
                    {
                    };
                    psd2BankkontenKern.Add(psd2Bankkonto);
                }
                bankkonto.ConvertToKern(psd2Bankkonto);
            }
        }

        private static void ConvertBankkontenFromKern(List<PSD2Bankkonto3P_VI> bankkonten, List<PSD2Bankkonto> psd2BankkontenKern)
        {
            // If the core list is null or empty, the freshly reset bank account list stays empty.
            if (bankkonten == null || psd2BankkontenKern == null || (psd2BankkontenKern.Count == 0))
            {
                return;
            }

            foreach (var bankKontenKern in psd2BankkontenKern)
            {
                if (bankKontenKern == null)
                {
                    continue;
                }

                // Each non-null core account yields one new item, in core order.
                bankkonten.Add(new PSD2Bankkonto3P_VI().ConvertFromKern(bankKontenKern));
            }
        }

        /// <summary>
        /// Uses the same IsUpdate merge as for bank accounts, but passes the helper through. No
        /// Aktiv filter is applied in this direction.
        /// </summary>
        private static void ConvertVertraegeToKern(List<PSD2DatenVertrag3P_VI> vertraege, List<PSD2DatenVertrag> psd2VertraegeKern, Fall_3PHelper helper)
        {
            if (vertraege == null || (vertraege.Count == 0))
            {
                return;
            }

            foreach (var vertrag in vertraege)
            {
                if (vertrag == null)
                {
                    continue;
                }

                // Accounts appended earlier in this loop are already in the core list, so later
                // items can match them.
                var psd2Vertrag = psd2VertraegeKern.FirstOrDefault(x => vertrag.IsUpdate(x));
                if (psd2Vertrag == null)
                {
                    psd2Vertrag = new PSD2DatenVertrag
                    {
                    };
                    psd2VertraegeKern.Add(psd2Vertrag);
                }
                vertrag.ConvertToKern(psd2Vertrag, helper);
            }
        }

        private static void ConvertVertraegeFromKern(List<PSD2DatenVertrag3P_VI> vertrag, List<PSD2DatenVertrag> psd2VertraegeKern,
            Fall_3PHelper helper)
        {
            if (vertrag == null || psd2VertraegeKern == null || (psd2VertraegeKern.Count == 0))
            {
                return;
            }

            foreach (var vertragKern in psd2VertraegeKern)
            {
                if (vertragKern == null)
                {
                    continue;
                }

                // Only active contracts are carried over. For example, three core contracts with
                // one inactive produce two items here. Because ConvertVertraegeToKern appends
                // unmatched items, inactive core contracts are never written back or removed by
                // it.
                if (!vertragKern.Aktiv)
                {
                    continue;
                }

                vertrag.Add(new PSD2DatenVertrag3P_VI().ConvertFromKern(vertragKern, helper));
            }
        }

    }
}

using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// The gross items printed on the payslip: the active ones with an amount. An item without
        /// a wage type number takes the number of the person's gross item of the same name.
        /// </summary>
        private List<BruttoBezugIntern> GetGrossEarnings(Erwachsener kunde, List<BruttoBezugIntern> bezuege)
        {
            List<BruttoBezugIntern> liste = new List<BruttoBezugIntern>();
            foreach (BruttoBezugIntern bezug in bezuege.Where(b => b.Aktiv && b.Betrag != 0.0))
            {
                BruttoBezugIntern kopie = bezug.DeepCopy();
                if (string.IsNullOrEmpty(kopie.Lohnart))
                {
                    BruttoBezug erfasst = kunde.Gehaltsangaben.Bruttobezuege.FirstOrDefault(b => b.Bezeichnung == kopie.Bezeichnung);
                    if (erfasst != null)
                        kopie.Lohnart = erfasst.Lohnart ?? string.Empty;
                }
                liste.Add(kopie);
            }
            return liste;
        }
    }
}

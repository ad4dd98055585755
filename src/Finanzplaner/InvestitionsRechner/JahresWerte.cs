using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Amounts per calendar year (payments of a stream, a yearly need), sorted by year.
    /// </summary>
    public sealed class JahresWerte
    {
        public List<JahresWert> JahresBetraege { get; set; } = new List<JahresWert>();

        /// <summary>
        /// Whether the year has an entry.
        /// </summary>
        public bool HatJahr(int jahr)
        {
            return JahresBetraege.Any(j => j.Jahr == jahr);
        }

        /// <summary>
        /// Sets the total of a year, adding the year where missing. With monateVerteilen the total
        /// is spread evenly over its twelve months; without, the months stay as they are and the
        /// caller fills them.
        /// </summary>
        public void SetzeJahreswert(int jahr, double wert, bool monateVerteilen = true)
        {
            JahresWert jw = JahresBetraege.FirstOrDefault(j => j.Jahr == jahr);
            if (jw == null)
            {
                jw = new JahresWert(jahr);
                int index = JahresBetraege.FindIndex(j => j.Jahr > jahr);
                if (index < 0)
                    JahresBetraege.Add(jw);
                else
                    JahresBetraege.Insert(index, jw);
            }
            jw.Wert = wert;
            if (monateVerteilen)
            {
                for (int i = 0; i < 12; i++)
                    jw.Monate[i] = wert / 12.0;
            }
        }

        /// <summary>
        /// Books a payment into its month and year.
        /// </summary>
        internal void Addiere(int jahr, int monat, double betrag)
        {
            if (!HatJahr(jahr))
                SetzeJahreswert(jahr, 0);
            JahresWert jw = JahresBetraege.First(j => j.Jahr == jahr);
            jw.Monate[monat - 1] += betrag;
            jw.Wert += betrag;
        }

        /// <summary>
        /// The total of the year, 0 for a year without entry.
        /// </summary>
        public double GetJahresWert(int jahr)
        {
            JahresWert jw = JahresBetraege.FirstOrDefault(j => j.Jahr == jahr);
            return jw == null ? 0 : jw.Wert;
        }

        public double Summe()
        {
            return JahresBetraege.Sum(j => j.Wert);
        }

        public void Clear()
        {
            JahresBetraege.Clear();
        }

        public JahresWerte DeepCopy()
        {
            return new JahresWerte { JahresBetraege = JahresBetraege.Select(j => j.DeepCopy()).ToList() };
        }
    }
}

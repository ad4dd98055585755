using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A pension scale: the share of the agreed pension paid at a given degree of invalidity.
    /// </summary>
    public sealed class RentenStaffel : ViewModelBase, IDeepCopy<RentenStaffel>
    {
        public RentenStaffel()
        {
            Staffel = new FpList<RentenStaffelEintrag>();
        }

        [XMLParser(0, 1, "")]
        public FpList<RentenStaffelEintrag> Staffel { get; set; }

        /// <summary>
        /// Appends a step 10 points above the highest one (the first step starts at 0 %).
        /// </summary>
        public void AddStaffelEintrag()
        {
            AddStaffelEintrag(Staffel);
        }

        /// <summary>
        /// Percent of the agreed pension paid at the degree grad: the step with the highest start
        /// not above grad decides. An empty scale pays the full pension (100 %), a degree below
        /// the first step nothing (0 %).
        /// </summary>
        public double GetWertNachStaffel(double grad)
        {
            return GetWertNachStaffel(Staffel, grad);
        }

        /// <summary>
        /// The rule of GetWertNachStaffel for any list of steps (LeistungenEUBU holds its list
        /// itself).
        /// </summary>
        public static double GetWertNachStaffel(FpList<RentenStaffelEintrag> staffel, double grad)
        {
            if (staffel == null || staffel.Count == 0)
                return 100;
            RentenStaffelEintrag stufe = staffel
                .Where(e => e.InvaliditaetsgradAb <= grad)
                .OrderByDescending(e => e.InvaliditaetsgradAb)
                .FirstOrDefault();
            return stufe == null ? 0 : stufe.LeistungProzent;
        }

        /// <summary>
        /// Appends a step to the list, 10 points above its highest step (0 % for an empty list).
        /// </summary>
        public static void AddStaffelEintrag(FpList<RentenStaffelEintrag> staffel)
        {
            double ab = staffel.Count == 0 ? 0 : staffel.Max(e => e.InvaliditaetsgradAb) + 10;
            staffel.Add(new RentenStaffelEintrag { InvaliditaetsgradAb = ab > 100 ? 100 : ab });
        }

        public RentenStaffel DeepCopy()
        {
            RentenStaffel kopie = (RentenStaffel)this.MemberwiseClone();
            kopie.Staffel = Staffel.DeepCopy();
            return kopie;
        }
    }
}

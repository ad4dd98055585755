/*
 * Lists the ePflegegrad grades, and StringValueAttribute gives each member a text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum ePflegegrad
    {
        /// <summary>
        /// keiner is value 0, so PflegeGradN has value N, from 1 to 5.
        /// </summary>
        [StringValueAttribute("keiner")] keiner,
        [StringValueAttribute("Grad 1")] PflegeGrad1,
        [StringValueAttribute("Grad 2")] PflegeGrad2,
        [StringValueAttribute("Grad 3")] PflegeGrad3,
        [StringValueAttribute("Grad 4")] PflegeGrad4,
        [StringValueAttribute("Grad 5")] PflegeGrad5
    }
}

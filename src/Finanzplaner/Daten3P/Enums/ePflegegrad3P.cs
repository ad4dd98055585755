/*
 * Care level of a person, with keiner at 0, so each PflegeGradN has the number N, from 1 to 5.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum ePflegegrad3P
    {
        [StringValue("keiner")] 
        keiner = 0,
        [StringValue("Grad 1")] 
        PflegeGrad1 = 1,
        [StringValue("Grad 2")] 
        PflegeGrad2 = 2,
        [StringValue("Grad 3")] 
        PflegeGrad3 = 3,
        [StringValue("Grad 4")] 
        PflegeGrad4 = 4,
        [StringValue("Grad 5")] 
        PflegeGrad5 = 5
    }

}

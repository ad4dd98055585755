/*
 * Maps the single PartnerBeruecksichtigen flag between the 3P V3 inputs and the kern
 * FinanzAnalyseNorm_Eingaben through Fall_3PHelper.SetGet, in the direction given by eDirection. A
 * null kern object makes ConvertToKern a no-op and ConvertFromKern return null.
 */
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Rechner;

namespace Finanzplaner.Daten3P.V3
{
  public sealed class FinanzanalyseNormEingaben3P_V3 : 
    ISimpleConvertibleToKern<FinanzAnalyseNorm_Eingaben>,
    ISimpleConvertibleFromKern<FinanzAnalyseNorm_Eingaben, FinanzanalyseNormEingaben3P_V3>
  {
    /// <summary>
    /// Nullable here while the kern side is set as a plain bool, so the setter lambda for this side
    /// wraps the value in bool?.
    /// </summary>
    public bool? PartnerBeruecksichtigen { get; set; }

    public void ConvertToKern(FinanzAnalyseNorm_Eingaben fne)
    {
      if (fne == null)
        return;
      Fall_3PHelper.SetGet(this.PartnerBeruecksichtigen, fne.PartnerBeruecksichtigen, (System.Action<bool>) (_ => this.PartnerBeruecksichtigen = new bool?(_)), (System.Action<bool>) (_ => fne.PartnerBeruecksichtigen = _), eDirection.toKern);
    }

    public FinanzanalyseNormEingaben3P_V3 ConvertFromKern(FinanzAnalyseNorm_Eingaben fne)
    {
      if (fne == null)
        return null;
      Fall_3PHelper.SetGet(this.PartnerBeruecksichtigen, fne.PartnerBeruecksichtigen, (System.Action<bool>) (_ => this.PartnerBeruecksichtigen = new bool?(_)), (System.Action<bool>) (_ => fne.PartnerBeruecksichtigen = _), eDirection.fromKern);
      return this;
    }
  }
}

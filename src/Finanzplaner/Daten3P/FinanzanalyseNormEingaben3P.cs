/*
 * Holds the nullable partner flag for the financial analysis, tagged with Fall3PProp metadata for
 * its GUI name, comment and data type.
 */
using System;

namespace Finanzplaner.Daten3P;

public sealed class FinanzanalyseNormEingaben3P
{
    public FinanzanalyseNormEingaben3P()
    {
    }

    #region Properties (3P)    

    private bool? _partnerBeruecksichtigen;
    /// <summary>
    /// UseForComparison keeps its default of true, since it is not set here.
    /// </summary>
    [Fall3PProp(Kommentar = "Wird der Partner in Finanzanalyse berücksichtigt?",  
                NameGUI = "Partner berücksichtigen?", 
                DatenTyp = "Boolean (nullbar)")]
    public bool? PartnerBeruecksichtigen { get => _partnerBeruecksichtigen; set => _partnerBeruecksichtigen = value; }

    #endregion

    

}

using Finanzplaner.Allgemein;
using Finanzplaner.Common;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Relation between two family tree persons. The member names the role of the other person,
    /// while the label reads from the first person; e.g. Kind is shown as "ist Elternteil von".
    /// </summary>
    public enum eStammbaumHelper
    {
        [StringValue("ist Elternteil von")]
        Kind,
        [StringValue("ist Kind von")]
        Elternteil,
        [StringValue("ist verheiratet mit")]
        Ehepartner,
        [StringValue("ist eingetragener Lebenspartner von")]
        EingetragenerLebenspartner,
        [StringValue("ist nicht eingetragener Lebenspartner von")]
        NichtEingetragenerLebenspartner,
        [StringValue("Geschwister")]
        Geschwister,
    }

    /// <summary>
    /// Result of adding a person to an inheritance order; None is 0 and means success.
    /// </summary>
    public enum eErbfolgeAddPersonError
    {
        None,
        InvalidOperation,
        NotImplemented,
        /// <summary>The caller's name for a refused addition (AddPerson returns InvalidOperation).</summary>
        Exists = InvalidOperation,
    }

    /// <summary>
    /// Why a person could not be removed; the central person and the testator are refused.
    /// </summary>
    public enum eRemovePersonError
    {
        None,
        ZentralePerson,
        Erblasser,
        NotFound,
        /// <summary>The caller's name for the refused removal of the decedent.</summary>
        ErblasserBlockiert = Erblasser,
    }
}

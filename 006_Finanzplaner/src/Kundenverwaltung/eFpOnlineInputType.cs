using Finanzplaner.Common;
using Finanzplaner.Common.Exceptions;
using Finanzplaner.Rechner;
using Finanzplaner.Schnittstellen.ProvisionsABCde.Produktschluessel;
using Finanzplaner.Mail;
using Finanzplaner.Common.Templating;
using System.Diagnostics.CodeAnalysis;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Mapping;
using Newtonsoft.Json.Linq;
using Finanzplaner.SessionState;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Kind of input control for an online edition field.
    /// </summary>
    public enum eFpOnlineInputType
    {
        Numeric,
        SelectBox,
        DateField,
        DurationField,
        Checkbox,
    }

}

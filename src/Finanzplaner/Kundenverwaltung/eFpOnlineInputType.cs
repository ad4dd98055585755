/*
 * Kinds of input field; Numeric is zero and so the value an unset field falls back to.
 */
using Finanzplaner.Common;
using Finanzplaner.Rechner;
using Finanzplaner.Mail;
using System.Diagnostics.CodeAnalysis;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI;
using Newtonsoft.Json.Linq;

namespace Finanzplaner.Kundenverwaltung
{
    public enum eFpOnlineInputType
    {
        Numeric,
        SelectBox,
        DateField,
        DurationField,
        Checkbox,
    }

}

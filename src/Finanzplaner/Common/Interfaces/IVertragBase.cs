/*
 * Common shape of a contract: the IListElement identifiers plus company, number, status,
 * classification, payment stream, documents and optimisation notes.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P;
using Finanzplaner.Data.PSD2;
using System;

namespace Finanzplaner.Common.Interfaces
{
    public interface IVertragBase : IListElement
    {        
        string DordeTecID { get; set; }
        string OBROVIO_ID { get; set; }
        bool Aktiv { get; set; }
        string Gesellschaft { get; set; }
        string Vertragsnummer { get; set; }
        DateTime MiriniaFinishDate { get; set; }
        eVertragsstatus Vertragsstatus { get; set; }

        VersicherungItemTyp Listtyp { get; set; }
        eVersicherungAktion Aktion { get; set; }
        eVertragsKennzeichnung Kennzeichnung { get; set; }
        eZuordnung Zuordnung { get; set; }

        /// <summary>
        /// Only a getter is required, so callers using this interface cannot replace the payment
        /// stream.
        /// </summary>
        Zahlungsstrom Einzahlung { get; }

        /// <summary>
        /// Same name and type as IDocument.Dokumente, so a class implementing both interfaces can
        /// satisfy both with one public property.
        /// </summary>
        Dokumente Dokumente { get; set; }

        string Vertragsart { get; }

        string Beschreibung { get; set; }
        OptimierungsDokumentation OptimierungsDokumentation { get; set; }
    }
}

using System.Collections.Generic;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Rechner;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Die Filter und Schritte, die der Drucker als Delegaten weitergibt (an draw_with_pagebreak,
        /// Where/RemoveAll und Sum), einmal angelegt.
        /// </summary>
        private sealed class DelegateCache
        {
            internal static readonly DelegateCache Instance = new DelegateCache();

            /// <summary>Barvermögen: Konten und Einlagen, keine Wertpapiere.</summary>
            private static readonly HashSet<eGeldanlage3P_VI> Barvermoegen = new HashSet<eGeldanlage3P_VI>
            {
                eGeldanlage3P_VI.Festgeld, eGeldanlage3P_VI.Girokonto, eGeldanlage3P_VI.Sparbuch,
                eGeldanlage3P_VI.Tagesgeld, eGeldanlage3P_VI.Sichteinlagen, eGeldanlage3P_VI.Termingeld,
                eGeldanlage3P_VI.SonstigesKonto
            };

            /// <summary>Die Finanzthementabelle hat keine Schlusszeile.</summary>
            internal void NoOpStep1()
            {
            }

            /// <summary>Die Finanzthementabelle wird nach dem Zeichnen nicht mehr formatiert.</summary>
            internal void NoOpStep2()
            {
            }

            /// <summary>Der Betrag eines Postens für die Summe; Überschriften zählen nicht.</summary>
            internal double GetNonHeadingAmount(FinanzAnalyseNormEinAusgabe posten)
            {
                return posten.Ueberschrift ? 0.0 : posten.Wert;
            }

            /// <summary>Geldanlagen des Barvermögens (Konten, Tages-, Fest- und Termingeld).</summary>
            internal bool IsSelectedInvestmentKind(Geldanlage3P_VI anlage)
            {
                return anlage.ArtDerGeldanlage.HasValue && Barvermoegen.Contains(anlage.ArtDerGeldanlage.Value);
            }

            /// <summary>Geldanlagen der Wertpapierdepots: alles außer Konten, Bausparverträgen und
            /// physischen Edelmetallen, mit einem aktuellen Wert (der Bericht liest ihn ohne Prüfung).</summary>
            internal bool IsSpecialInvestmentKind(Geldanlage3P_VI anlage)
            {
                return anlage.ArtDerGeldanlage.HasValue && !Barvermoegen.Contains(anlage.ArtDerGeldanlage.Value)
                    && anlage.ArtDerGeldanlage.Value != eGeldanlage3P_VI.Bausparvertrag
                    && anlage.ArtDerGeldanlage.Value != eGeldanlage3P_VI.PhysischeEdelmetalle
                    && anlage.AktuellerWert.HasValue;
            }

            /// <summary>Ohne Partner: Anlagen, deren einziger Kontoinhaber der Partner ist.</summary>
            internal bool HasSingleAccountHolder(Geldanlage3P_VI anlage)
            {
                return IsNurPartner(anlage.Kontoinhaber);
            }

            /// <summary>Wie <see cref="HasSingleAccountHolder"/>, für die Depots.</summary>
            internal bool IsSoleAccountHolder(Geldanlage3P_VI anlage)
            {
                return IsNurPartner(anlage.Kontoinhaber);
            }

            /// <summary>Lebens- und private Rentenversicherungen: die Arten von
            /// LebensversicherungFondsgebunden bis PrivateRentenversicherungKW.</summary>
            internal bool IsPensionKindInRange(Altersvorsorge3P_VI vorsorge)
            {
                return vorsorge.ArtDerAltersvorsorge.HasValue
                    && vorsorge.ArtDerAltersvorsorge.Value >= eAltersvorsorge3P_VI.LebensversicherungFondsgebunden
                    && vorsorge.ArtDerAltersvorsorge.Value <= eAltersvorsorge3P_VI.PrivateRentenversicherungKW;
            }

            /// <summary>Ohne Partner: Verträge, deren Versicherungsnehmer der Partner ist.</summary>
            internal bool IsInsuredPersonOne(Altersvorsorge3P_VI vorsorge)
            {
                return vorsorge.Versicherungsnehmer == ePerson3P_VI.Partner;
            }

            /// <summary>Immobilien im Eigentum: alle Objektarten außer der Mietwohnung.</summary>
            internal bool IsOwnedPropertyType(Immobilie3P_VI immobilie)
            {
                return immobilie.Objektart != eImmobilieObjektart3P_VI.Mietwohnung;
            }

            /// <summary>Ohne Partner: Immobilien, deren einziger Eigentümer/Mieter der Partner ist.</summary>
            internal bool HasSingleOwnerTenant(Immobilie3P_VI immobilie)
            {
                return IsNurPartner(immobilie.EigentuemerMieter);
            }

            private static bool IsNurPartner(List<ePerson3P_VI> personen)
            {
                return personen != null && personen.Count == 1 && personen[0] == ePerson3P_VI.Partner;
            }
        }
    }
}

/*
 * Collects every Vorsorge and SonstigeVersicherung of a Fall into VersicherungItem wrappers, keeps
 * those that pass four conditions and orders them. GetVersicherungenListe drives the work. The two
 * Passt overloads decide group membership, first by Vorsorgeart for provisions and otherwise by
 * Versicherungssparte, using the helpers of VorsorgeartConverter and
 * VersicherungsspartenConverter. The private accessors read the same field from either wrapped
 * type and cast to SonstigeVersicherung whenever the item is not a Vorsorge, so a wrapper around
 * any other type would throw InvalidCastException. Apart from two fixed lookup arrays the class
 * holds no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Builds the contract overview of a case: every provision (Vorsorge) and every other insurance
    /// of the case that matches a contract filter, a person and a free text, in the chosen order.
    /// </summary>
    public static class VersicherungenListe
    {
        /// <summary>
        /// Vorsorge kinds shown under the Beteiligungen filter; only Passt reads this array.
        /// </summary>
        private static readonly eVorsorgeart[] _beteiligungen =
        {
            eVorsorgeart.Immobilienbeteiligung, eVorsorgeart.ImmobilieImmobilienbeteiligung, eVorsorgeart.ImmobilienfondsGeschlossen,
            eVorsorgeart.Schiffsbeteiligung, eVorsorgeart.Unternehmensbeteiligung, eVorsorgeart.SonstigeBeteiligung, eVorsorgeart.PrivateEquity
        };

        /// <summary>
        /// Vorsorge kinds shown under the AbsicherungLiquiditätsreserve filter.
        /// </summary>
        private static readonly eVorsorgeart[] _liquiditaetsreserve =
        {
            eVorsorgeart.Girokonto, eVorsorgeart.Tagesgeld, eVorsorgeart.Sichteinlagen, eVorsorgeart.Sparbuch,
            eVorsorgeart.Festgeld, eVorsorgeart.Termingeld, eVorsorgeart.Geldmarktfonds
        };

        /// <summary>
        /// The contracts of the case matching the filters. A filter text of "*" or blanks matches
        /// everything; otherwise each word (asterisks dropped) must occur in the person, type, line,
        /// company or description of the contract. eZuordnung.Alle matches every person. With
        /// nurAktive set, inactive contracts are left out.
        /// </summary>
        public static List<VersicherungItem> GetVersicherungenListe(Fall fall, string filterText, eVersicherungenFilter filter,
            eZuordnung zuordnung, eVersicherungssortierung sortierung, bool nurAktive)
        {
            // Asterisks are removed before splitting, so "*" or blank input yields no words, and
            // All then matches every contract. For example, "KFZ  haus*" gives ["kfz", "haus"],
            // and a contract passes only if its lowercased search text contains both as
            // substrings, in any order.
            string[] woerter = (filterText ?? "").Replace("*", "").ToLower().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<VersicherungItem> liste = new List<VersicherungItem>();
            // Provisions are added before other insurance. OrderBy is stable, so contracts that
            // tie on the sort key keep this order, and so does the whole list when no sort
            // applies.
            foreach (Vorsorge v in fall.Vorsorgen.Liste)
            {
                liste.Add(new VersicherungItem(v));
            }
            foreach (SonstigeVersicherung s in fall.SonstigeVersicherungen.Liste)
            {
                liste.Add(new VersicherungItem(s));
            }
            // The conditions are checked left to right, so the search text is built only for
            // contracts that already passed the activity, person and group tests.
            liste = liste.Where(i => (!nurAktive || i.Aktiv)
                                     && (zuordnung == eZuordnung.Alle || Zuordnung(i) == zuordnung)
                                     && Passt(filter, i)
                                     && woerter.All(w => Suchtext(i).Contains(w))).ToList();
            switch (sortierung)
            {
                case eVersicherungssortierung.Zuordnung:
                    return liste.OrderBy(i => Zuordnung(i)).ToList();
                case eVersicherungssortierung.Schicht:
                    // Other insurance has no Schicht and gets int.MaxValue, which places it after
                    // every provision; provisions sort by the numeric value of their Schicht.
                    return liste.OrderBy(i => i.item is Vorsorge ? (int)((Vorsorge)i.item).Ergebnisse.Schicht : int.MaxValue).ToList();
                case eVersicherungssortierung.Typ:
                    // Sorts by the label text rather than by kind; under a German culture, for
                    // example, the order is Geldanlage, Personenversicherung, Sachversicherung,
                    // Vorsorge.
                    return liste.OrderBy(i => Typ(i), StringComparer.CurrentCulture).ToList();
                case eVersicherungssortierung.Versicherungstyp:
                    return liste.OrderBy(i => Versicherungstyp(i), StringComparer.CurrentCulture).ToList();
                case eVersicherungssortierung.Gesellschaft:
                    // A missing company sorts as an empty string, ahead of named companies.
                    return liste.OrderBy(i => Gesellschaft(i) ?? "", StringComparer.CurrentCulture).ToList();
            }
            // Any other sort value returns the filtered list in collection order.
            return liste;
        }

        /// <summary>
        /// Whether the contract belongs to the group or covered risk the filter names.
        /// </summary>
        public static bool Passt(eVersicherungenFilter filter, VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            if (v != null)
            {
                eVorsorgeart a = v.Vorsorgeart;
                switch (filter)
                {
                    case eVersicherungenFilter.AlleAnzeigen: return true;
                    // Altersvorsorgen and Geldanlagen split provisions by isGeldanlage, so each
                    // provision falls under exactly one of the two.
                    case eVersicherungenFilter.Altersvorsorgen: return !VorsorgeartConverter.isGeldanlage(a);
                    case eVersicherungenFilter.Geldanlagen: return VorsorgeartConverter.isGeldanlage(a);
                    case eVersicherungenFilter.Beteiligungen: return _beteiligungen.Contains(a);
                    case eVersicherungenFilter.LVRV: return VorsorgeartConverter.isLVRV(a);
                    case eVersicherungenFilter.Riestervertraege: return a == eVorsorgeart.RiesterRenteBetrieblich || a == eVorsorgeart.RiesterRentePrivat;
                    case eVersicherungenFilter.AbsicherungLiquiditätsreserve: return _liquiditaetsreserve.Contains(a);
                }
                // Every filter not handled above, such as Sachversicherungen or the Absicherung
                // filters for other insurance, excludes provisions.
                return false;
            }
            // The cast assumes a SonstigeVersicherung; GetVersicherungenListe only creates
            // wrappers for the two types.
            eVersicherungssparte s = ((SonstigeVersicherung)i.item).Versicherungssparte;
            return Passt(filter, s);
        }

        /// <summary>
        /// Whether an insurance line belongs to the group or covered risk the filter names.
        /// </summary>
        public static bool Passt(eVersicherungenFilter filter, eVersicherungssparte s)
        {
            switch (filter)
            {
                case eVersicherungenFilter.AlleAnzeigen: return true;
                // These two filters partition all lines except Undefiniert, which only
                // AlleAnzeigen shows.
                case eVersicherungenFilter.Personenversicherungen: return s.isPersonenversicherung();
                case eVersicherungenFilter.Sachversicherungen: return s.isSachversicherung();
                case eVersicherungenFilter.PflegeVersicherungen: return s == eVersicherungssparte.Pflegepflichtversicherung || s.isPflegeOhnePflicht();
                // Both filters select the same four lines.
                case eVersicherungenFilter.EUBUVertraege:
                case eVersicherungenFilter.AbsicherungZahlungsunfaehigkeit:
                    return s == eVersicherungssparte.Berufsunfaehigkeit || s == eVersicherungssparte.Erwerbsunfaehigkeit
                        || s == eVersicherungssparte.Grundfaehigkeit || s == eVersicherungssparte.DreadDisease;
                case eVersicherungenFilter.LohnEinkommenssicherungImKrankheitsfall:
                case eVersicherungenFilter.AbsicherungKostenrisikoKrankheit:
                    // Only the private full and supplementary health lines count here, not
                    // Krankentagegeld or SGB_V_Krankenversicherung; Auslandsreise and
                    // Anwartschaftsversicherung are added.
                    return s.isEnumPrivateKV() || s == eVersicherungssparte.Auslandsreise || s == eVersicherungssparte.Anwartschaftsversicherung;
                case eVersicherungenFilter.Todesfallleistungen: return s == eVersicherungssparte.RisikoLebensversicherung || s == eVersicherungssparte.Sterbegeld;
                // KinderInvaliditaet also matches AbsicherungKinderinvaliditaet, so a contract of
                // that line appears under both filters.
                case eVersicherungenFilter.Unfallversicherungen:
                    return s == eVersicherungssparte.Unfallversicherung || s == eVersicherungssparte.KinderInvaliditaet
                        || s == eVersicherungssparte.funktionelleInvaliditaetsversicherung || s == eVersicherungssparte.AuslandsUnfall || s == eVersicherungssparte.Insassen;
                // isHaftpflicht also counts KFZ and ReiseHaftpflicht, so a KFZ contract appears
                // here and under AbsicherungKFZ.
                case eVersicherungenFilter.Haftpflichtversicherungen: return s.isHaftpflicht();
                case eVersicherungenFilter.AbsicherungPrivateHaftung: return s == eVersicherungssparte.PrivatHaftpflicht;
                case eVersicherungenFilter.AbsicherungKFZ: return s == eVersicherungssparte.KFZ || s == eVersicherungssparte.Oldtimer;
                case eVersicherungenFilter.AbsicherungWasserfahrzeuge: return s == eVersicherungssparte.Wassersporthaftpflicht;
                case eVersicherungenFilter.AbsicherungLuftfahrzeuge: return s == eVersicherungssparte.Luftfahrthaftpflicht;
                case eVersicherungenFilter.AbsicherungPrivateTierhaltung: return s == eVersicherungssparte.TierhalterHaftpflicht;
                case eVersicherungenFilter.AbsicherungGewaesserschaeden: return s == eVersicherungssparte.GewaesserschadenHaftplficht;
                case eVersicherungenFilter.AbsicherungBauSanierung:
                    return s == eVersicherungssparte.BauherrenHP || s == eVersicherungssparte.Bauleistungsversicherung || s == eVersicherungssparte.Feuerrohbauversicherung;
                case eVersicherungenFilter.AbsicherungPhotovoltaik: return s == eVersicherungssparte.Betreiberhaftpflicht;
                case eVersicherungenFilter.AbsicherungJagd: return s == eVersicherungssparte.JagdHaftpflicht;
                case eVersicherungenFilter.AbsicherungHausUndGrund: return s == eVersicherungssparte.HausGrundHP;
                case eVersicherungenFilter.AbsicherungbesondereTaetigkeitenUndEhrenamt:
                    return s == eVersicherungssparte.BerufHP || s == eVersicherungssparte.DienstHP || s == eVersicherungssparte.GewerbeHP
                        || s == eVersicherungssparte.Vermoegensschadenhaftpflicht || s == eVersicherungssparte.DundO_Versicherung;
                case eVersicherungenFilter.AbsicherungKostenrisikoAusRechtsdurchsetzung: return s == eVersicherungssparte.Rechtsschutzversicherung;
                case eVersicherungenFilter.AbsicherungHausrat: return s == eVersicherungssparte.Hausrat;
                case eVersicherungenFilter.AbsicherungKinderinvaliditaet: return s == eVersicherungssparte.KinderInvaliditaet;
                case eVersicherungenFilter.AbsicherungWohngebaeude: return s == eVersicherungssparte.Wohngebaeudeversicherung || s == eVersicherungssparte.Elementar;
            }
            // Provision-only filters such as Altersvorsorgen or Riestervertraege end here and
            // exclude all other insurance.
            return false;
        }

        /// <summary>
        /// Serves both the person filter and the Zuordnung sort, where enum value order decides.
        /// </summary>
        private static eZuordnung Zuordnung(VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            return v != null ? v.Zuordnung : ((SonstigeVersicherung)i.item).Zuordnung;
        }

        private static string Gesellschaft(VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            // May return null; Suchtext turns null into nothing during concatenation, and the
            // Gesellschaft sort replaces it with "".
            return v != null ? v.Gesellschaft : ((SonstigeVersicherung)i.item).Gesellschaft;
        }

        private static string Beschreibung(VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            return v != null ? v.Beschreibung : ((SonstigeVersicherung)i.item).Beschreibung;
        }

        /// <summary>
        /// "Vorsorge"/"Geldanlage" for provisions, "Personenversicherung"/"Sachversicherung" for
        /// other insurance.
        /// </summary>
        private static string Typ(VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            // These labels feed both the Typ sort and the search text, so typing "geldanlage" or
            // "sachversicherung" finds every contract of that kind.
            if (v != null)
            {
                return VorsorgeartConverter.isGeldanlage(v.Vorsorgeart) ? "Geldanlage" : "Vorsorge";
            }
            return ((SonstigeVersicherung)i.item).Versicherungssparte.isPersonenversicherung() ? "Personenversicherung" : "Sachversicherung";
        }

        private static string Versicherungstyp(VersicherungItem i)
        {
            Vorsorge v = i.item as Vorsorge;
            return v != null ? VorsorgeartConverter.Convert(v.Vorsorgeart) : VersicherungsspartenConverter.Convert(((SonstigeVersicherung)i.item).Versicherungssparte);
        }

        private static string Suchtext(VersicherungItem i)
        {
            // Zuordnung enters as its enum name, a null company or description adds nothing, and
            // the whole text is lowercased to match the lowercased search words.
            return (Zuordnung(i) + " " + Typ(i) + " " + Versicherungstyp(i) + " " + Gesellschaft(i) + " " + Beschreibung(i)).ToLower();
        }
    }
}

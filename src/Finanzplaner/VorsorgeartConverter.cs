using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Display text of a provision type and the groups it belongs to: statutory provision
    /// (layer 1), occupational provision (bAV, layer 2), life and private pension insurance (LV/RV)
    /// and money investments (Geldanlage). An instance hands the VSA screen the provision types
    /// of its three lists; the checks stand also as extension methods (VorsorgeartErweiterungen).
    /// </summary>
    public sealed class VorsorgeartConverter
    {
        /// <summary>
        /// The display text, e.g. "Basisrente".
        /// </summary>
        public static string Convert(eVorsorgeart vorsorgeart)
        {
            return FastStringEnumHelper.stringValueOf(vorsorgeart);
        }

        /// <summary>
        /// The provision type for a display text or a member name.
        /// </summary>
        public static eVorsorgeart Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eVorsorgeart e in Enum.GetValues(typeof(eVorsorgeart)))
            {
                if (Convert(e) == t || e.ToString() == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Vorsorgeart: " + s, "s");
        }

        /// <summary>
        /// Produkt aus einer Fenmelia-CSV-Datei: Anzeigetext oder Name der Vorsorgeart; ein anderes Produkt wirft, es wird dann nicht übernommen.
        /// </summary>
        public static eVorsorgeart ConvertFromFenmeliaCSV(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Statutory and comparable mandatory provision: statutory pension in all its forms,
        /// professional pension schemes and civil servants' pensions.
        /// </summary>
        public static bool isGesetzlicheAltersvorsorge(eVorsorgeart vorsorgeart)
        {
            switch (vorsorgeart)
            {
                case eVorsorgeart.Beamtenpension:
                case eVorsorgeart.BerufsstaendigeVersorgung:
                case eVorsorgeart.BerufsstaendigeVersorgung_alt:
                case eVorsorgeart.GesetzlicheAltersrente:
                case eVorsorgeart.GesetzlicheAltersrente_alt:
                case eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag:
                case eVorsorgeart.LandwirtschaftlicheAlterskasse:
                case eVorsorgeart.Knappschaft:
                case eVorsorgeart.Kuenstlersozialkasse:
                case eVorsorgeart.Seekasse:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Occupational provision: the five ways of bAV and the public-sector supplementary
        /// pension. Riester contracts, also the occupational one, are a group of their own.
        /// </summary>
        public static bool isBAV(eVorsorgeart vorsorgeart)
        {
            switch (vorsorgeart)
            {
                case eVorsorgeart.DirektversicherungNach363:
                case eVorsorgeart.DirektversicherungNach40B_AN_PSt:
                case eVorsorgeart.DirektversicherungNach40B_AG_PSt:
                case eVorsorgeart.FirmenrenteAbeitgeberfinanziert:
                case eVorsorgeart.Pensionszusage:
                case eVorsorgeart.Direktzusage:
                case eVorsorgeart.Pensionsfonds:
                case eVorsorgeart.Pensionskasse:
                case eVorsorgeart.UKasse:
                case eVorsorgeart.ZusatzversorgungOeffentlicherDienst:
                case eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Private life and pension insurance, with or without funds and capital option.
        /// </summary>
        public static bool isLVRV(eVorsorgeart vorsorgeart)
        {
            switch (vorsorgeart)
            {
                case eVorsorgeart.LebensversicherungKapitalgebunden:
                case eVorsorgeart.LebensversicherungFondsgebunden:
                case eVorsorgeart.PrivateRentenversicherung:
                case eVorsorgeart.PrivateRentenversicherungKW:
                case eVorsorgeart.PrivateRentenversicherungFondsgebunden:
                case eVorsorgeart.PrivateRentenversicherungFondsgebundenKW:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Money investments: funds, shares, deposits, bonds, savings plans, participations and
        /// the other investments from Rentenfonds to Sonstige Beteiligung, plus Sonstige Geldanlage
        /// and Investmentfonds. The owner-occupied property (Immobilie) belongs to the properties, the valuables (KFZ,
        /// Kunst, ...) to the assets.
        /// </summary>
        public static bool isGeldanlage(eVorsorgeart vorsorgeart)
        {
            if (vorsorgeart == eVorsorgeart.SonstigeGeldanlage || vorsorgeart == eVorsorgeart.Investmentfonds)
                return true;
            if (vorsorgeart == eVorsorgeart.Immobilie)
                return false;
            return vorsorgeart >= eVorsorgeart.Rentenfonds && vorsorgeart <= eVorsorgeart.SonstigeBeteiligung;
        }

        /// <summary>
        /// Layer 1 of the three-layer model: statutory and comparable provision and the Basisrente.
        /// </summary>
        public static List<string> EnumItemsSchicht1
        {
            get { return Texte(a => isGesetzlicheAltersvorsorge(a) || a == eVorsorgeart.BasisRente); }
        }

        /// <summary>
        /// Layer 2: occupational provision and the Riester contracts.
        /// </summary>
        public static List<string> EnumItemsSchicht2
        {
            get { return Texte(a => isBAV(a) || a == eVorsorgeart.RiesterRenteBetrieblich || a == eVorsorgeart.RiesterRentePrivat); }
        }

        /// <summary>
        /// Layer 3: private life and pension insurance and money investments.
        /// </summary>
        public static List<string> EnumItemsSchicht3
        {
            get { return Texte(a => isLVRV(a) || isGeldanlage(a)); }
        }

        /// <summary>
        /// The kinds a contract of the LV/RV analysis can have: the private life and pension
        /// insurances.
        /// </summary>
        public static List<string> EnumItemsLVRVAnalyse
        {
            get { return Texte(isLVRV); }
        }

        /// <summary>
        /// The kinds a money investment can be changed to (see isGeldanlage).
        /// </summary>
        public static List<string> VorsorgeartenVermögenText
        {
            get { return Texte(isGeldanlage); }
        }

        /// <summary>
        /// The kinds a life or pension insurance can be changed to (see isLVRV).
        /// </summary>
        public static List<string> VorsorgeartenVersicherungText
        {
            get { return Texte(isLVRV); }
        }

        /// <summary>
        /// The kinds a pension can be changed to: statutory, occupational and the private pensions
        /// that are no life or pension insurance (Basisrente, Riester).
        /// </summary>
        public static List<string> VorsorgeartenRentenText
        {
            get
            {
                return Texte(IsRente);
            }
        }

        /// <summary>
        /// Pensions: statutory, occupational and the private pensions that are no life or pension
        /// insurance (Basisrente, Riester); the kinds of <see cref="VorsorgeartenRentenText"/>.
        /// </summary>
        public static bool IsRente(eVorsorgeart vorsorgeart)
        {
            return isGesetzlicheAltersvorsorge(vorsorgeart) || isBAV(vorsorgeart) || vorsorgeart == eVorsorgeart.BasisRente
                || vorsorgeart == eVorsorgeart.RiesterRenteBetrieblich || vorsorgeart == eVorsorgeart.RiesterRentePrivat;
        }

        /// <summary>Insurance assets of the VSA: the life and pension insurances (see isLVRV).</summary>
        public static bool IsVersicherung(eVorsorgeart vorsorgeart)
        {
            return isLVRV(vorsorgeart);
        }

        /// <summary>Liquid assets of the VSA: the money investments (see isGeldanlage).</summary>
        public static bool IsLqiuide(eVorsorgeart vorsorgeart)
        {
            return isGeldanlage(vorsorgeart);
        }

        /// <summary>The entry of a VSA list is a provision contract of the case.</summary>
        public static bool IsVorsorge(IVSAVorsorge eintrag)
        {
            return eintrag is Vorsorge;
        }

        /// <summary>The entry of a VSA list is a property of the case.</summary>
        public static bool IsImmobilie(IVSAVorsorge eintrag)
        {
            return eintrag is Immobilie;
        }

        /// <summary>The entry of a VSA list is a valuable asset of the case.</summary>
        public static bool IsVermoegenswert(IVSAVorsorge eintrag)
        {
            return eintrag is VermoegensWert;
        }

        /// <summary>Provision types of the VSA list of insurances (see <see cref="IsVersicherung"/>).</summary>
        public List<eVorsorgeart> VorsorgeartenVersicherung { get; } = Arten(IsVersicherung);

        /// <summary>Provision types of the VSA list of liquid assets (see <see cref="IsLqiuide"/>).</summary>
        public List<eVorsorgeart> VorsorgeartenVermögen { get; } = Arten(IsLqiuide);

        /// <summary>Provision types of the VSA list of pensions (see <see cref="IsRente"/>).</summary>
        public List<eVorsorgeart> VorsorgeartenRenten { get; } = Arten(IsRente);

        /// <summary>The provision kinds that pass the test, in the order of the enum.</summary>
        private static List<eVorsorgeart> Arten(Func<eVorsorgeart, bool> test)
        {
            List<eVorsorgeart> l = new List<eVorsorgeart>();
            foreach (eVorsorgeart a in Enum.GetValues(typeof(eVorsorgeart)))
            {
                if (test(a))
                {
                    l.Add(a);
                }
            }
            return l;
        }

        /// <summary>
        /// Texts of the provision kinds that pass the test, in the order of the enum.
        /// </summary>
        private static List<string> Texte(Func<eVorsorgeart, bool> test)
        {
            List<string> l = new List<string>();
            foreach (eVorsorgeart a in Enum.GetValues(typeof(eVorsorgeart)))
            {
                if (test(a))
                {
                    l.Add(Convert(a));
                }
            }
            return l;
        }

        /// <summary>
        /// Die Einnahmeart der Rente, die ein Vertrag dieser Art bei Berufs- oder
        /// Erwerbsunfähigkeit zahlt: Basisrente Schicht 1, bAV und Riester Schicht 2, die
        /// Beamtenpension als Dienstunfähigkeitsrente, die übrigen gesetzlichen als gesetzliche
        /// Erwerbsminderungsrente, alle übrigen (Lebens-, Renten-, BU-Versicherungen) Schicht 3;
        /// Geldanlagen zahlen keine (keineAngabe).
        /// </summary>
        public static eEinnahmeart GetEinnahmeFromVorsorgeBU(eVorsorgeart vorsorgeart)
        {
            if (vorsorgeart == eVorsorgeart.BasisRente || vorsorgeart == eVorsorgeart.BasisBasis)
                return eEinnahmeart.BerufsunfaehigkeitsrenteSchicht1;
            if (isBAV(vorsorgeart) || vorsorgeart == eVorsorgeart.RiesterRenteBetrieblich || vorsorgeart == eVorsorgeart.RiesterRentePrivat || vorsorgeart == eVorsorgeart.bAVeSA)
                return eEinnahmeart.BerufsunfaehigkeitsrenteSchicht2;
            if (vorsorgeart == eVorsorgeart.Beamtenpension)
                return eEinnahmeart.Dienstunfaehigkeitsrente;
            if (isGesetzlicheAltersvorsorge(vorsorgeart))
                return eEinnahmeart.GesetzlicheErwerbsminderungsrente;
            if (isGeldanlage(vorsorgeart))
                return eEinnahmeart.keineAngabe;
            return eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3;
        }
    }
}

/*
 * Copies contracts and persons delivered by the middleware into a Finanzplaner Fall.
 * AddUpdateFPVertraege sorts each contract by its entry type and hands it to the
 * Sonstige-Versicherung, Vorsorge, Darlehen or Beteiligung path. Objects already in the Fall are
 * found through the caller's Get/SetId delegates, so a repeated import updates them instead of
 * adding copies. Accident contracts with several detail entries are either merged into one
 * contract or split into one per entry, depending on whether their sums agree. UpdateFPPerson,
 * UpdateFPKinder and UpdatePersonBasisDaten copy master data; several fields are overwritten only
 * when the middleware value is non-zero or non-empty.
 */
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using MiddlewareModel.Stammdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace Finanzplaner.Schnittstellen.Middleware
{
    using eVertragsart = MiddlewareModel.Vertragsdaten.eVertragsart;

    public static partial class MiddlewareHelper
    {
        #region EINGANGSSEITIG: Middleware -> Finanzplaner

        private partial class ZuordnungsKategorie
        {
            /// <summary>
            /// Kategorie is the only record of which enum objektartWert came from, since each
            /// constructor stores its argument as a bare int.
            /// </summary>
            public readonly eEntryType Kategorie;
            public readonly bool HOError;
            private readonly int objektartWert;

            public ZuordnungsKategorie(eVorsorgeart Vorsorgeart, bool HOError = true)
            {
                objektartWert = (int)Vorsorgeart;
                this.HOError = HOError;
                // Altersvorsorge kinds become Vorsorge and every other Vorsorgeart becomes
                // Geldanlage, the same split the Entry class uses.
                Kategorie = Vorsorge.IsAltersvorsorgeart(Vorsorgeart) ? eEntryType.Vorsorge : eEntryType.Geldanlage;
            }
            public ZuordnungsKategorie(eVersicherungssparte Versicherungssparte, bool HOError = true)
            {
                objektartWert = (int)Versicherungssparte;
                this.HOError = HOError;
                Kategorie = eEntryType.Versicherung;
            }
            public ZuordnungsKategorie(eDarlehenTyp DarlehenTyp, bool HOError = true)
            {
                objektartWert = (int)DarlehenTyp;
                this.HOError = HOError;
                Kategorie = eEntryType.Darlehen;
            }
            public ZuordnungsKategorie(eBeteiligungsart Beteiligungsart, bool HOError = true)
            {
                objektartWert = (int)Beteiligungsart;
                this.HOError = HOError;
                Kategorie = eEntryType.Beteiligung;
            }
        }

        /// <summary>
        /// Builds one combined accident insurance from a contract whose detail entries all share
        /// the same sums. The first entry supplies the Id and details, and the insured persons of
        /// every entry are listed in the description. The contract must have a non-empty
        /// UnfallDetailsListe and the Unfallversicherung sparte; otherwise only a protocol entry is
        /// written.
        /// </summary>
        private static void UpdateSpecialUnfallVersicherung(
            Kundenverwaltung.Fall FPFall,
            MiddlewareModel.Vertragsdaten.Vertrag mwUnfallVertrag,
            eZuordnung ZuordnungFP,
            Func<string, SonstigeVersicherung> GetExistingOrCreateNewUnfallVersicherung,
            string InterfaceName)
        {
            if (mwUnfallVertrag.UnfallDetailsListe == null || mwUnfallVertrag.UnfallDetailsListe.Count < 1 || mwUnfallVertrag.GetVersicherungssparte() != eVersicherungssparte.Unfallversicherung)
            {
                CreateProtokollEintrag("Unpassender Vertrag an 'UpdateSpecialUnfallVersicherung(...)' übergeben!");
                return;
            }
            SonstigeVersicherung FPVertragUnfall = null;
            if (mwUnfallVertrag.UnfallDetailsListe != null)
            {
                if (mwUnfallVertrag.UnfallDetailsListe[0] != null)
                {
                    UnfallDetails mwUnfallVertragDetails = mwUnfallVertrag.UnfallDetailsListe[0];
                    FPVertragUnfall = GetExistingOrCreateNewUnfallVersicherung(mwUnfallVertragDetails.Id);
                    // MW => FP
                    FPVertragUnfall.SetDetails(mwUnfallVertrag.BruttoBeitrag, mwUnfallVertragDetails);
                    // Mitversicherte Personen an Vertragsbeschreibung ankleben.
                    if (FPVertragUnfall.Leistungen.VersichertePersonen.SetVertragsteilnehmerAndReturnTrue(FPVertragUnfall.Fall, mwUnfallVertrag.UnfallDetailsListe))
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        if (!string.IsNullOrEmpty(FPVertragUnfall.Beschreibung?.Trim()))
                            stringBuilder.AppendLine(FPVertragUnfall.Beschreibung);
                        stringBuilder.AppendLine("Mitversicherte Personen:");
                        foreach (UnfallDetails ud in mwUnfallVertrag.UnfallDetailsListe)
                            stringBuilder.Append("- ").AppendLine(ud.VRWVersichertePerson?.ToString());
                        FPVertragUnfall.Beschreibung = stringBuilder.ToString();
                    }
                }
            }
            // Reached when the first detail entry is null: the contract Id then keys the FP
            // object, and only the gross premium is copied.
            if (FPVertragUnfall == null) // Fallback
            {
                FPVertragUnfall = GetExistingOrCreateNewUnfallVersicherung(mwUnfallVertrag.Id);
                FPVertragUnfall.Einzahlung.Betrag = mwUnfallVertrag.BruttoBeitrag;
            }
            // Sparte and Zuordnung are set on every path, even when the check below returns early.
            FPVertragUnfall.Versicherungssparte = eVersicherungssparte.Unfallversicherung;
            FPVertragUnfall.Zuordnung = ZuordnungFP;
            if (FPVertragUnfall != null)
            {
                Debug_Assert(FPVertragUnfall.Fall == FPFall, nameof(UpdateSpecialUnfallVersicherung));
            }
            // For a contract type that is not a Versicherung entry, dates, payment mode, company,
            // number, description and marker are left as they were.
            if (!IsEntryType(eEntryType.Versicherung, mwUnfallVertrag.Vertragsart))
            {
                return;
            }
            FPVertragUnfall.Einzahlung.BeginnZeitpunkt = mwUnfallVertrag.Vertragsbeginn;
            FPVertragUnfall.Einzahlung.EndZeitpunkt = mwUnfallVertrag.Vertragsende;
            FPVertragUnfall.Einzahlung.Zahlungsweise = mwUnfallVertrag.Zahlweise.Convert();
            FPVertragUnfall.Gesellschaft = mwUnfallVertrag.Gesellschaft;
            FPVertragUnfall.Vertragsnummer = mwUnfallVertrag.Versicherungsscheinnummer;
            FPVertragUnfall.SetBeschreibung(mwUnfallVertrag.Beschreibung, InterfaceName);
            FPVertragUnfall.Kennzeichnung = mwUnfallVertrag.Bestandskennzeichnung.Convert();
        } // UpdateSpecialUnfallVersicherung(...)

        /// <summary>
        /// Chooses how an accident contract becomes FP contracts. Without a detail list it becomes
        /// one contract via index -1; with fewer than two entries or differing sums, one contract
        /// per entry; with two or more entries of equal sums, a single merged contract. Example:
        /// three entries with the same Invaliditätssumme, Unfalltod and monthly Unfallrente give
        /// one contract, while one differing entry gives three. An empty list yields none at all,
        /// since the loop runs zero times.
        /// </summary>
        private static void UpdateSpecialUnfallVersicherungerifInternalListe(
            Kundenverwaltung.Fall FPFall,
            MiddlewareModel.Vertragsdaten.Vertrag mwUnfallVertrag,
            eZuordnung ZuordnungFP,
            Func<string, SonstigeVersicherung> GetExistingOrCreateNewUnfallVersicherung,
            string InterfaceName)
        {
            if (mwUnfallVertrag.UnfallDetailsListe == null)
            {
                UpdateSonstigeVersicherungByVertrag(FPFall, mwUnfallVertrag, ZuordnungFP, GetExistingOrCreateNewUnfallVersicherung, InterfaceName, -1);
            }
            else if (mwUnfallVertrag.UnfallDetailsListe.Count < 2 || 
                    !UnfallDetailsEquals(mwUnfallVertrag.UnfallDetailsListe))
            {
                for (int i = 0; i < mwUnfallVertrag.UnfallDetailsListe.Count; i++)
                {
                    UpdateSonstigeVersicherungByVertrag(FPFall, mwUnfallVertrag, ZuordnungFP, GetExistingOrCreateNewUnfallVersicherung, InterfaceName, i);
                }
            }
            else
            {
                UpdateSpecialUnfallVersicherung(FPFall, mwUnfallVertrag, ZuordnungFP, GetExistingOrCreateNewUnfallVersicherung, InterfaceName);
            }
        }

        /// <summary>
        /// For every loan type only the start date, payment mode, lender and number are copied.
        /// Rates, term and amount are filled only for ImmobilienDarlehen with
        /// BauspardarlehenDetails, and DarlehenTyp is set only there. A contract type that is not a
        /// Darlehen entry throws.
        /// </summary>
        private static void UpdateDarlehen(Finanzierungsrechner.Finanzierungsrechner FPDarlehen, MiddlewareModel.Vertragsdaten.Vertrag mwVertrag)
        {
            if (!IsEntryType(eEntryType.Darlehen, mwVertrag.Vertragsart))
            {
                throw new Exception($"{mwVertrag.Vertragsart} not mappable to Darlehen");
            }
            var FPDarlehenTyp = GetDarlehenTyp(mwVertrag);
            FPDarlehen.Eingaben.Datum_Kapitalauszahlung = mwVertrag.Vertragsbeginn;
            FPDarlehen.Eingaben.Zahlungsweise_Annuitaet = mwVertrag.Zahlweise.Convert();
            FPDarlehen.Eingaben.Darlehensgeber = mwVertrag.Gesellschaft;
            FPDarlehen.Eingaben.Darlehensnummer = mwVertrag.Versicherungsscheinnummer;
            switch (FPDarlehenTyp)
            {
                case eDarlehenTyp.ImmobilienDarlehen:
                    if (mwVertrag.BauspardarlehenDetails == null) break;
                    var detailsVia = mwVertrag.BauspardarlehenDetails;
                    FPDarlehen.Eingaben.Dauer_der_Sollzinsbindung = new Alter(detailsVia.Zinsbindung);
                    FPDarlehen.Eingaben.SollZinssatz = detailsVia.Zinssatz;
                    FPDarlehen.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
                    FPDarlehen.Eingaben.Annuitaet = detailsVia.Ratenhoehe;
                    FPDarlehen.Eingaben.Darlehen = detailsVia.VSLDarlehenssumme;
                    FPDarlehen.Eingaben.DarlehenTyp = FPDarlehenTyp;
                    // Runs last, once Zinsbindung, rate, annuity and amount from the same details
                    // are in place.
                    FPDarlehen.Eingaben.UpdateBasedOnDauer(detailsVia, null);
                    break;
            }
        }

        /// <summary>
        /// Konvertiert eine Liste von Verträgen im MW-Format in neue oder bereits vorhandene Vorsorgeverträge, 
        /// Sonstige Versicherungen, Darlehen bzw. Beteiligungen des FP.
        /// </summary>
        public static void AddUpdateFPVertraege(
            Kundenverwaltung.Fall fall,
            List<MiddlewareModel.Vertragsdaten.Vertrag> vertraege,
            Finanzplaner.eZuordnung zuordnung,
            Action<Vorsorge, string> SetIdVorsorge,
            Action<SonstigeVersicherung, string> SetIdSonstigeVersicherung,
            Action<Finanzierungsrechner.Finanzierungsrechner, string> SetIdDarlehen,
            Action<Beteiligung, string> SetIdBeteiligung,
            Func<Vorsorge, string> GetIdVorsorge,
            Func<SonstigeVersicherung, string> GetIdSonstigeVersicherung,
            Func<Finanzierungsrechner.Finanzierungsrechner, string> GetIdDarlehen,
            Func<Beteiligung, string> GetIdBeteiligung,
            string interfaceName = null)
        {
            // The Fall's lists are fetched once and new FP objects are added to them directly, so
            // a later contract in the same call with the same Id finds the object created earlier.
            var fv = fall.Vorsorgen.Liste;
            var fsv = fall.SonstigeVersicherungen.Liste;
            var fd = fall.Darlehen.Liste;
            var fb = fall.Beteiligungen.Liste;
            foreach (var mwVertrag in vertraege)
            {
                // Legt für einen Teil eines Bauvertrags (Bauleistung oder Bauherrenhaftpflicht) eine
                // eigene Sonstige Versicherung an oder aktualisiert sie. false, wenn der Teil fehlt.
                bool AddUpdateFPSonstigeVersicherung(MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails details)
                {
                    if (details == null)
                        return false;
                    bool istBauherrenHP = details is BauherrenhaftpflichtDetails;
                    // The detail Id keys the FP object. Without one, the contract Id gets a part
                    // suffix, so both parts of one construction contract get distinct keys that
                    // stay the same on the next import, e.g. V1/Bauleistung and V1/BauherrenHP.
                    string id = (details as BauherrenhaftpflichtDetails)?.Id ?? (details as BauleistungsDetails)?.Id;
                    if (string.IsNullOrEmpty(id))
                        id = mwVertrag.Id + (istBauherrenHP ? "/BauherrenHP" : "/Bauleistung");
                    var sv = MapVSLvertragsDetails(fall, zuordnung, SetIdSonstigeVersicherung, GetIdSonstigeVersicherung, fsv, id);
                    sv.Versicherungssparte = istBauherrenHP ? eVersicherungssparte.BauherrenHP : eVersicherungssparte.Bauleistungsversicherung;
                    sv.Zuordnung = zuordnung;
                    // Both parts take the contract's gross premium, which the Bauversicherung case
                    // has already halved when both parts exist.
                    sv.Einzahlung.Betrag = mwVertrag.BruttoBeitrag;
                    UpdateSonstigeVersicherung(sv, fall, mwVertrag, interfaceName);
                    return true;
                }

                Vorsorge FPVertragVorsorge;
                Finanzierungsrechner.Finanzierungsrechner FPVertragDarlehen;
                Beteiligung FPVertragBeteiligung;
                // Entry types without a case below are passed over without any protocol entry.
                switch (GetEntryType(mwVertrag.Vertragsart))
                {
                    // VERTRÄGE, die normalerweise als "Versicherung" erkannt werden.
                    case eEntryType.Versicherung:
                        switch (mwVertrag.Vertragsart)
                        {
                            case eVertragsart.Bauversicherung:
                                // With both parts present, the premium is split evenly and written
                                // back into the passed Vertrag, e.g. 300 becomes 150 for each
                                // part; with only one part, that part keeps the full premium.
                                if (mwVertrag.BauherrenhaftpflichtDetails != null && mwVertrag.BauleistungsDetails != null)
                                    mwVertrag.BruttoBeitrag /= 2;
                                var bauleistungsVerhanden = AddUpdateFPSonstigeVersicherung(mwVertrag.BauleistungsDetails);
                                var bauherrenhaftpflichtVerhanden = AddUpdateFPSonstigeVersicherung(mwVertrag.BauherrenhaftpflichtDetails);
                                break;
                            case eVertragsart.Unfall:
                                // The delegate finds or creates the SonstigeVersicherung for an Id
                                // in fsv, so each accident part can look up its own object.
                                UpdateSpecialUnfallVersicherungerifInternalListe(
                                    fall, mwVertrag, zuordnung, guid => MapVSLvertragsDetails(fall, zuordnung, SetIdSonstigeVersicherung, GetIdSonstigeVersicherung, fsv, guid), interfaceName);
                                break;
                            case eVertragsart.Krankenzusatz:
                                // Without a detail list, one contract is built from the whole
                                // Vertrag; otherwise one is built per detail entry, by index.
                                if (mwVertrag.KrankenzusatzDetailsListe == null)
                                {
                                    UpdateSonstigeVersicherungByVertrag(fall, mwVertrag, zuordnung, guid => MapVSLvertragsDetails(fall, zuordnung, SetIdSonstigeVersicherung, GetIdSonstigeVersicherung, fsv, guid), interfaceName);
                                }
                                else
                                {
                                    for (int i = 0; i < mwVertrag.KrankenzusatzDetailsListe.Count; i++)
                                    {
                                        eKrankenzusatz pruef = mwVertrag.KrankenzusatzDetailsListe[i].EP;
                                        // Acceptance depends on declaration order: only known
                                        // elementary products declared up to Allgemein are
                                        // imported, and any later one is only logged.
                                        if (pruef != eKrankenzusatz.Unbekannt && pruef <= eKrankenzusatz.Allgemein)
                                            UpdateSonstigeVersicherungByVertrag(fall, mwVertrag, zuordnung, guid => MapVSLvertragsDetails(fall, zuordnung, SetIdSonstigeVersicherung, GetIdSonstigeVersicherung, fsv, guid), interfaceName, i);
                                        else
                                            CreateProtokollEintrag("Unerwartetes dordetec-Elementarprodukt " +
                                                    $"'{pruef}' für die Sparte 'Krankenzusatz (013)'!",
                                                    $"Vertrags-Nr.: {mwVertrag.Versicherungsscheinnummer}");
                                    }
                                }
                                break;
                            // Every other insurance kind goes through
                            // UpdateSonstigeVersicherungByVertrag without a detail index.
                            default:
                                UpdateSonstigeVersicherungByVertrag(fall, mwVertrag, zuordnung, guid => MapVSLvertragsDetails(fall, zuordnung, SetIdSonstigeVersicherung, GetIdSonstigeVersicherung, fsv, guid), interfaceName);
                                break;
                        }
                        break;

                    // VERTRÄGE, die normalerweise als "Vorsorgeart" oder "Sonstige Kapitalanlage" erkannt werden.
                    case eEntryType.Vorsorge:
                    case eEntryType.Geldanlage:
                        // An existing Vorsorge with the same Id keeps its Vorsorgeart when the new
                        // one is undefined; that is only logged, and the rest of the update below
                        // still runs.
                        if (fv.Any(v => GetIdVorsorge(v) == mwVertrag.Id))
                        {
                            FPVertragVorsorge = fv.First(v => GetIdVorsorge(v) == mwVertrag.Id);
                            var NeueVorsorgeart = GetVorsorgeart(mwVertrag);
                            // Both undefiniert and Undefiniert are checked, as the enum has both
                            // members.
                            if (NeueVorsorgeart != eVorsorgeart.undefiniert && NeueVorsorgeart != eVorsorgeart.Undefiniert)
                            { 
                                FPVertragVorsorge.Vorsorgeart = NeueVorsorgeart;
                            }
                            else
                            {
                                string pruef =
                                    "Änderung der Vorsorgeart von Vorsorgevertrag vom " +
                                    $"Typ {mwVertrag.Vertragsart} (VSN: {mwVertrag.Versicherungsscheinnummer}, " +
                                    $"ID: {mwVertrag.Id}, Zuordnung: {zuordnung}) wurde ignoriert.";
                                CreateProtokollEintrag(pruef);
                                CreateProtokollEintrag("", pruef);
                            }
                        }
                        else
                        {
                            // A new Vorsorge with an undefined kind is dropped: break leaves the
                            // switch before the Id is set or the object is added, so nothing
                            // reaches the Fall.
                            FPVertragVorsorge = new Vorsorge(fall, false) { Vorsorgeart = GetVorsorgeart(mwVertrag) };
                            if (FPVertragVorsorge.Vorsorgeart == eVorsorgeart.undefiniert || FPVertragVorsorge.Vorsorgeart == eVorsorgeart.Undefiniert)
                            {
                                string pruef = $"Vorsorgevertrag vom Typ {mwVertrag.Vertragsart} " +
                                    $"(VSN: {mwVertrag.Versicherungsscheinnummer}) wurde ignoriert.";
                                CreateProtokollEintrag(pruef);
                                CreateProtokollEintrag("", pruef);
                                break;
                            }
                            SetIdVorsorge(FPVertragVorsorge, mwVertrag.Id);
                            fv.Add(FPVertragVorsorge);
                        }
                        // Reached for both found and new contracts; the Zuordnung is set before
                        // _UpdateVorsorge receives the contract.
                        FPVertragVorsorge.Zuordnung = zuordnung;
                        _UpdateVorsorge(FPVertragVorsorge, fall, mwVertrag, interfaceName);
                        break;

                    // VERTRÄGE, die normalerweise als "Finanzierung" erkannt werden.
                    case eEntryType.Darlehen:
                        // Loans are imported only when both Id delegates are given; without them,
                        // Darlehen contracts are passed over without a protocol entry.
                        if (SetIdDarlehen != null && GetIdDarlehen != null)
                        {
                            if (fd.Any(v => GetIdDarlehen(v) == mwVertrag.Id))
                                FPVertragDarlehen = fd.First(v => GetIdDarlehen(v) == mwVertrag.Id);
                            else
                            {
                                // A new Finanzierungsrechner is keyed and added before
                                // UpdateDarlehen fills it.
                                FPVertragDarlehen = new Finanzierungsrechner.Finanzierungsrechner();
                                SetIdDarlehen(FPVertragDarlehen, mwVertrag.Id);
                                fd.Add(FPVertragDarlehen);
                            }
                            UpdateDarlehen(FPVertragDarlehen, mwVertrag);
                        }
                        break;

                    // VERTRÄGE, die normalerweise als "Beteiligung" erkannt werden.
                    case eEntryType.Beteiligung:
                        // Same rule as for loans: without both Id delegates, Beteiligungen are not
                        // imported.
                        if (SetIdBeteiligung != null && GetIdBeteiligung != null)
                        {
                            if (fb.Any(v => GetIdBeteiligung(v) == mwVertrag.Id))
                            {
                                FPVertragBeteiligung = fb.First(v => GetIdBeteiligung(v) == mwVertrag.Id);
                                // As with Vorsorge, keineAngabe keeps the existing Beteiligungsart
                                // and is only logged.
                                eBeteiligungsart NeueBeteiligungsart = GetBeteiligungsart(mwVertrag);
                                if (NeueBeteiligungsart != eBeteiligungsart.keineAngabe)
                                {
                                    FPVertragBeteiligung.Beteiligungsart = NeueBeteiligungsart;
                                }
                                else
                                {
                                    string pruef =
                                        "Änderung der Beteiligungsart von Beteiligungsvertrag vom " +
                                        $"Typ {mwVertrag.Vertragsart} (VSN: {mwVertrag.Versicherungsscheinnummer}, " +
                                        $"ID: {mwVertrag.Id}, Zuordnung: {zuordnung}) wurde ignoriert.";
                                    CreateProtokollEintrag(pruef);
                                    CreateProtokollEintrag("", pruef);
                                }
                            }
                            else
                            {
                                FPVertragBeteiligung = new Beteiligung(fall) { Beteiligungsart = GetBeteiligungsart(mwVertrag) };
                                // A new Beteiligung without a known kind is dropped before it is
                                // keyed or added.
                                if (FPVertragBeteiligung.Beteiligungsart == eBeteiligungsart.keineAngabe)
                                {
                                    string pruef = $"Beteiligungsvertrag vom Typ {mwVertrag.Vertragsart} " +
                                        $"(VSN: {mwVertrag.Versicherungsscheinnummer}) wurde ignoriert.";
                                    CreateProtokollEintrag(pruef);
                                    CreateProtokollEintrag("", pruef);
                                    break;
                                }
                                SetIdBeteiligung(FPVertragBeteiligung, mwVertrag.Id);
                                fb.Add(FPVertragBeteiligung);
                            }
                            FPVertragBeteiligung.Zuordnung = zuordnung;
                            _UpdateBeteiligung(FPVertragBeteiligung, fall, mwVertrag);
                        }
                        break;
                }
            }
        }
        #endregion

        #region PERSONEN: Middleware -> Finanzplaner 

        /// <summary>
        /// Copies the fields shared by adults and children; if either person is null, nothing
        /// changes.
        /// </summary>
        private static void UpdatePersonBasisDaten(IPerson personFP, MiddlewareModel.Stammdaten.Person personMW)
        {
            if (personFP == null || personMW == null)
                return;
            personFP.SitID = personMW.SitId;
            personFP.Vorname = Sanitize(personMW.Vorname);
            personFP.Nachname = Sanitize(personMW.Nachname);
            personFP.Geburtsdatum = personMW.Geburtsdatum;
            personFP.Anrede = _Anrede2Anrede(personMW.Anrede);
            personFP.Krankenversicherungstyp = _MapToKrankenversicherungsart(personMW.KVType);
            // The private health insurer's name goes into the Krankenversicherung description of
            // adults only; children skip it.
            if (personMW.PKV != null)
            {
                if (personFP is Erwachsener erwachsener)
                {
                    erwachsener.Krankenversicherung.Beschreibung = personMW.PKV.NameGesellschaft;
                }
            }
        }

        /// <summary>
        /// Matches each middleware child to an FP child by Id through GetId and adds a new Kind
        /// when none matches. FP children without a counterpart stay in the list, and a null list
        /// changes nothing.
        /// </summary>
        public static void UpdateFPKinder(
            List<Kundenverwaltung.Kind> FPKinder,
            List<MiddlewareModel.Stammdaten.Person> kinder,
            Action<Kundenverwaltung.Kind, string> SetId,
            Func<Kundenverwaltung.Kind, string> GetId,
            DateTime prognosedatum)
        {
            if (kinder != null)
            {
                foreach (var kind in kinder)
                {
                    Kind fpKind = FPKinder.Find(kfp => GetId(kfp) == kind.Id);
                    if (fpKind == null)
                    {
                        fpKind = new Kind();
                        // A new child is keyed and added before its data is filled.
                        SetId(fpKind, kind.Id);
                        FPKinder.Add(fpKind);
                    }
                    UpdatePersonBasisDaten(fpKind, kind);
                    fpKind.UpdateErgebnisse();
                    fpKind.Prognosedatum = prognosedatum;
                }
            }
        }

        /// <summary>
        /// Copies an adult's master, income, contact and bank data. A null middleware person leaves
        /// personFP untouched and its Id unset. Titel, Kirchensteuerpflicht, job, employer,
        /// nationality, e-mail and phone are always overwritten; the other fields are overwritten
        /// only when the middleware has a value.
        /// </summary>
        public static void UpdateFPPerson(Erwachsener personFP, MiddlewareModel.Stammdaten.Person personMW, Action<Erwachsener, string> SetID)
        {
            var Partner = personMW;
            if (Partner == null)
                return;
            SetID(personFP, Partner.Id);
            UpdatePersonBasisDaten(personFP, Partner);
            if (!string.IsNullOrEmpty(Partner.Geburtsname?.Trim()))
                personFP.Zusatzangaben.Geburtsname = Partner.Geburtsname;
            var sb = new StringBuilder();
            // With TitelCode keinen the title becomes empty, even if Titel has text; otherwise it
            // is the code name and a dot, followed by a space and the Titel text if present.
            bool isAuslaenderTittel = Partner.TitelCode == eTitel.keinen;
            if (!isAuslaenderTittel)
                sb.Append(Partner.TitelCode.ToString()).Append('.');
            if (!string.IsNullOrEmpty(Partner.Titel) && !isAuslaenderTittel)
                sb.Append(' ').Append(Partner.Titel);
            personFP.Titel = sb.ToString();
            personFP.Kirchensteuerpflichtig = Partner.Kirchensteuerpflichtig;
            eBeamtenStatus? eBSt = null;
            // An unknown or missing Berufsgruppe keeps the FP value, and eBSt then stays null, so
            // BeamtenStatus below is not touched.
            if (Partner.Berufsgruppe != MiddlewareModel.Stammdaten.eBerufsgruppe.Unbekannt && Partner.Berufsgruppe != MiddlewareModel.Stammdaten.eBerufsgruppe.keineAngabe)
                personFP.Berufsgruppe = Convert(Partner.Berufsgruppe, out eBSt);
            // At least twelve salaries a year: 0 or 11 give 12, and 14 stays 14.
            int Gehaltszahlungen = Math.Max(Partner.AnzahlGehaelterJaehrl, 12); 
            // Uses the FP Berufsgruppe as it stands after the update above, so an existing value
            // decides when the middleware sends none. Self-employed persons instead get annual
            // Einkünfte, their amount times the payment count, e.g. 12 × 3000 = 36000, and only
            // when that income is given and non-zero.
            if (!BerufsgruppeConverter.isFreiberuflerSelbstaendiger(personFP.Berufsgruppe))
            {
                double BruttogehaltPartner = Sanit(Partner.Einkuenfte?.AusNichtselbstaendigerArbeit);
                if (BruttogehaltPartner != 0)
                {
                    personFP.Gehaltsangaben.Bruttogehalt = BruttogehaltPartner;
                    // Salaries beyond twelve become one December payment: 4000 gross with 14
                    // payments gives 4000 × 2 = 8000.
                    if (Gehaltszahlungen > 12)
                    {
                        personFP.Gehaltsangaben.Sonderzahlung1 = new Sonderzahlung()
                        {
                            SonderzahlungMonat = eMonat.Dezember,
                            Betrag = BruttogehaltPartner * (Gehaltszahlungen - 12)
                        };
                    }
                }
            }
            else if (Partner.Einkuenfte?.AusSelbstaendigerArbeit != null && Partner.Einkuenfte?.AusSelbstaendigerArbeit != 0.0)
                personFP.Gehaltsangaben.Einkuenfte = Gehaltszahlungen * Sanit(Partner.Einkuenfte?.AusSelbstaendigerArbeit);
            // Zero counts as not supplied for Nettogehalt and Steuerklasse, so the FP values
            // remain.
            if (Partner.Nettogehalt != 0.0)
                personFP.Gehaltsangaben.AbweichendesNettogehalt = Partner.Nettogehalt;
            if (Partner.Steuerklasse != 0)
                personFP.Gehaltsangaben.Steuerklasse = Partner.Steuerklasse;
            if (eBSt.HasValue)
                personFP.Gehaltsangaben.BeamtenStatus = eBSt.Value;

            personFP.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = Sanitize(Partner.Beruf);
            personFP.Zusatzangaben.Arbeitgeberangaben.Firmenname = Sanitize(Partner.Firma);
            personFP.Zusatzangaben.Staatsangehoerigkeit = Sanitize(Partner.Staatangehoerigkeit);

            if (Partner.Adresse != null)
            {
                // The middleware keeps street and number in one field, so all of it goes to
                // Strasse and Hausnummer is cleared.
                personFP.Kontaktdaten.Anschrift.Hausnummer = "";
                personFP.Kontaktdaten.Anschrift.Strasse = Sanitize(Partner.Adresse.StrasseHausnummer);
                personFP.Kontaktdaten.Anschrift.PLZ = Sanitize(Partner.Adresse.PLZ);
                personFP.Kontaktdaten.Anschrift.Ort = Sanitize(Partner.Adresse.Ort);
            }

            personFP.Kontaktdaten.EMail = Sanitize(Partner.EMailPrivat);
            personFP.Kontaktdaten.EMailGeschaeftlich = Sanitize(Partner.EMailGeschaeftlich);
            personFP.Kontaktdaten.TelefonPrivat = Sanitize(Partner.TelefonPrivat);
            personFP.Kontaktdaten.TelefonGeschaeftlich = Sanitize(Partner.TelefonGeschaeftlich);
            // The private number or address is used when non-empty, and the business one
            // otherwise.
            personFP.Kontaktdaten.Fax = !string.IsNullOrEmpty(Partner.FaxPrivat) ? Partner.FaxPrivat : Sanitize(Partner.FaxGeschaeftlich);
            personFP.Kontaktdaten.Mobil = !string.IsNullOrEmpty(Partner.MobilPrivat) ? Partner.MobilPrivat : Sanitize(Partner.MobilGeschaeftlich);
            personFP.Kontaktdaten.Internet = !string.IsNullOrEmpty(Partner.InternetPrivat) ? Partner.InternetPrivat : Sanitize(Partner.InternetGeschaeftlich);

            if (Partner.Bankverbindung != null)
            {
                personFP.Zusatzangaben.Bankverbindung.BIC = Sanitize(Partner.Bankverbindung.BIC);
                personFP.Zusatzangaben.Bankverbindung.BLZ = Sanitize(Partner.Bankverbindung.BLZ);
                personFP.Zusatzangaben.Bankverbindung.Kontonummer = Sanitize(Partner.Bankverbindung.Kontonummer);
                personFP.Zusatzangaben.Bankverbindung.IBAN = Sanitize(Partner.Bankverbindung.IBAN);
                personFP.Zusatzangaben.Bankverbindung.Institut = Sanitize(Partner.Bankverbindung.Bank);
                personFP.Zusatzangaben.Bankverbindung.Inhaber = Sanitize(Partner.Bankverbindung.Kontoinhaber);
            }

            // Partner.Bruttogehalt, when non-zero, wins over the passed amount. Traces:
            // Bruttogehalt 0 and null gives 0; Bruttogehalt 0 and 2500 gives 2500; Bruttogehalt
            // 3000 and 2500 gives 3000.
            double Sanit(double? refOrNull)
            {
                var input = refOrNull.GetValueOrDefault();
                if (Partner.Bruttogehalt == 0 && (refOrNull == null || refOrNull == 0))
                    return 0;
                else if (Partner.Bruttogehalt == 0)
                    return input;
                else
                    return Partner.Bruttogehalt;
            }
        }

        /// <summary>
        /// Marks the partner or a child in vpPerson as insured when the first name matches and
        /// either the last name matches too or addIfNew is set. The partner is checked first and
        /// the first match wins; the result is false when nobody matches.
        /// </summary>
        private static bool UpdateFPPartnerOrKind(Kundenverwaltung.Fall fall, string PersonVorname, string Nachname, VersichertePersonen vpPerson, bool addIfNew = false)
        {
            if (fall.Partner.Vorname == PersonVorname)
            {
                if (fall.Partner.Nachname == Nachname || addIfNew)
                {
                    vpPerson.Partner = true;
                    return true;
                }
            }
            // Children are paired by index, so VPKinder[i] belongs to fall.Kinder.Liste[i], and
            // the Fall must have at least as many children as VPKinder.
            for (int i = 0; i < vpPerson.VPKinder.Count; i++)
            {
                var fpKind = fall.Kinder.Liste[i];
                if (fpKind.Vorname == PersonVorname)
                {
                    if (fpKind.Nachname == Nachname || addIfNew)
                    {
                        vpPerson.VPKinder[i].Aktiv = true;
                        return true;
                    }
                }
            }
            return false;
        }


        #endregion

        #region VERTRÄGE - ZUORDNUNGSHELFER: Middleware -> Finanzplaner

        /// <summary>
        /// A zero sum counts as not supplied and leaves the liability data unchanged; any other sum
        /// becomes a flat (pauschal) Deckungssumme.
        /// </summary>
        private static void UpdateBauherrenhaftpflichtDeckungssumme(double Deckungssumme, SonstigeVersicherung FPVertragSonstiges)
        {
            if (Deckungssumme != 0.0)
            {
                FPVertragSonstiges.Leistungen.Haftpflicht.DeckungssummeArt = eDeckungssummeArt.pauschal;
                FPVertragSonstiges.Leistungen.Haftpflicht.PauschaleDeckungssumme = Deckungssumme;
            }
        }

        private static bool UpdateFPBauherrenhaftpflicht(SonstigeVersicherung FPVertragSonstiges, MiddlewareModel.Vertragsdaten.Vertrag mwVertrag)
        {
            var mb = mwVertrag.BauherrenhaftpflichtDetails;
            if (mb != null)
            {
                // A single flat sum can only stand for all three when they agree: 5,000,000 each
                // is taken, while 5,000,000 / 5,000,000 / 1,000,000 is logged and returns false
                // with nothing changed.
                if (mb.VSLPersonenschaeden != mb.VSLSachschaeden || mb.VSLSachschaeden != mb.VSLVermoegensschaeden)
                {
                    CreateProtokollEintrag("Die Deckungssummen sind nicht (alle) gleich!", "Vertragsart: Bauherrenhaftpflicht");
                    return false;
                }
                UpdateBauherrenhaftpflichtDeckungssumme(mb.VSLPersonenschaeden, FPVertragSonstiges);
                return true;
            }
            return false;
        }

        private static bool UpdateFPBauleistung(SonstigeVersicherung FPVertragSonstiges, MiddlewareModel.Vertragsdaten.Vertrag mwVertrag)
        {
            // The Versicherungssumme of the SonstigeKompositDetails serves as the flat sum; the
            // result is true whenever those details exist, even if the sum is zero and nothing is
            // set.
            bool Verhanden = mwVertrag.SonstigeKompositDetails != null;
            if (Verhanden)
            {
                double Versicherungssumme = mwVertrag.SonstigeKompositDetails.Versicherungssumme;
                UpdateBauherrenhaftpflichtDeckungssumme(Versicherungssumme, FPVertragSonstiges);
            }
            return Verhanden;
        }

        private static bool UpdateVersicherungBeschreibung(MiddlewareModel.Vertragsdaten.VertragsDetails.VertragsDetails detailsOrNull, SonstigeVersicherung FPVertragSonstiges)
        {
            if (detailsOrNull == null)
                return false;
            // Replaces the description outright with whatever the remark holds, empty included.
            FPVertragSonstiges.Beschreibung = detailsOrNull.AnmerkungenBesonderheiten;
            return true;
        }

        #endregion

        #region VERTRÄGE - ZUORDNUNGSHELFER: Allgemeine Statische Berechnungen, Hilfsmethoden (Helper)

        internal static bool UnfallDetailsEquals(List<UnfallDetails> unfallDetailsListe)
        {
            // Compares every entry with the first one only; lists with zero or one entry count as
            // equal.
            for (int i = 1; i < unfallDetailsListe.Count; i++)
            {
                if (!UnfallDetailsEquals(unfallDetailsListe[0], unfallDetailsListe[i]))
                    return false;
            }
            return true;
        }

        internal static bool UnfallDetailsEquals(UnfallDetails detailsA, UnfallDetails detailsB)
        {
            // Equal means exactly the same invalidity sum, death benefit and monthly accident
            // pension; other detail fields do not count.
            return detailsA.VSLInvaliditaetssumme == detailsB.VSLInvaliditaetssumme &&
                    detailsA.VSLUnfalltod == detailsB.VSLUnfalltod &&
                    detailsA.VSLUnfallrenteMtl == detailsB.VSLUnfallrenteMtl;
        }

        #endregion
    }
}

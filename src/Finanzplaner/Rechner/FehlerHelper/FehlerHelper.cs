using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner.FehlerHelper
{
    /// <summary>
    /// Checks the data a calculator reads from a case (persons, income, health insurance,
    /// properties, pensions, investments, holdings, loans) and appends what is missing to the
    /// error list the calculator passes in. Each entry gets the tab name and frame of the caller,
    /// so the sidebar can show it where the calculator wants it. Entries that the case's own
    /// objects report (Einnahme.CheckEinnahmen, Immobilie.CheckImmobilieFehler) are taken over
    /// as copies, the objects' lists stay as they are.
    /// </summary>
    public sealed class FehlerHelper
    {
        private readonly Fall _fall;

        public FehlerHelper(Fall fall)
        {
            _fall = fall;
        }

        /// <summary>
        /// Salutation, first name, last name and birth date of the person.
        /// </summary>
        public void CheckFehlerPerson(eZuordnung zuordnung, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen)
        {
            Erwachsener person = _fall.GetPersonFromZuordnung(zuordnung);
            string wer = Wer(zuordnung);
            if (person.Anrede == eAnrede.keine)
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, 0, 0, "Es ist noch keine Anrede für " + wer + " erfasst.");
            if (String.IsNullOrEmpty(person.Vorname))
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, 0, 0, "Es ist noch kein Vorname für " + wer + " erfasst.");
            if (String.IsNullOrEmpty(person.Nachname))
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, 0, 0, "Es ist noch kein Nachname für " + wer + " erfasst.");
            if (person.Geburtsdatum.IsMinValue())
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, 0, 0, "Es ist noch kein Geburtsdatum für " + wer + " erfasst.");
        }

        /// <summary>
        /// The errors of the person's incomes. With keinEinkommenMelden a person without any
        /// active income gets a warning as well.
        /// </summary>
        public void CheckFehlerEinkommen(eZuordnung zuordnung, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, bool keinEinkommenMelden)
        {
            bool vorhanden = false;
            foreach (Einnahme einnahme in _fall.Einnahmen.Liste)
            {
                if (einnahme.Zuordnung != zuordnung)
                    continue;
                if (einnahme.Aktiv)
                    vorhanden = true;
                Uebernehmen(fehlerListe, einnahme.CheckEinnahmen(), tabName, rahmen, 0, 0);
            }
            if (keinEinkommenMelden && !vorhanden)
                Add(fehlerListe, eSidebarEintrag.Warnung, tabName, rahmen, 0, 0, "Es ist noch kein Einkommen für " + Wer(zuordnung) + " erfasst.");
        }

        /// <summary>
        /// The kind of health insurance of the person and, with beitraegePruefen, the premium of a
        /// private insurance.
        /// </summary>
        public void CheckFehlerKV(eZuordnung zuordnung, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab, bool beitraegePruefen)
        {
            KV kv = _fall.GetPersonFromZuordnung(zuordnung).Krankenversicherung;
            PruefeKV(kv, fehlerListe, tabName, rahmen, tab, subTab, beitraegePruefen, "Krankenversicherung für " + Wer(zuordnung));
        }

        /// <summary>
        /// The health insurance the person is to have in retirement, with its premium when it is
        /// a private one.
        /// </summary>
        public void CheckFehlerKVRuhestand(eZuordnung zuordnung, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            KV kv = _fall.GetPersonFromZuordnung(zuordnung).KrankenversicherungImRuhestand;
            PruefeKV(kv, fehlerListe, tabName, rahmen, tab, subTab, true, "Krankenversicherung im Ruhestand für " + Wer(zuordnung));
        }

        /// <summary>
        /// The errors of every property of the case, as Immobilie.CheckImmobilieFehler reports them.
        /// </summary>
        public void CheckFehlerImmobilien(List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (Immobilie immobilie in _fall.Immobilien.Liste)
                Uebernehmen(fehlerListe, immobilie.CheckImmobilieFehler(), tabName, rahmen, tab, subTab);
        }

        /// <summary>
        /// Active pension contracts (every contract that is not a money investment).
        /// </summary>
        public void CheckFehlerAltersvorsorgen(List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (Vorsorge vorsorge in _fall.Vorsorgen.Liste)
                if (vorsorge.Aktiv && !VorsorgeartConverter.isGeldanlage(vorsorge.Vorsorgeart))
                    PruefeVorsorge(vorsorge, "Altersvorsorge", fehlerListe, tabName, rahmen, tab, subTab);
        }

        /// <summary>
        /// Active money investments among the contracts.
        /// </summary>
        public void CheckFehlerGeldanlagen(List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (Vorsorge vorsorge in _fall.Vorsorgen.Liste)
                if (vorsorge.Aktiv && VorsorgeartConverter.isGeldanlage(vorsorge.Vorsorgeart))
                    PruefeVorsorge(vorsorge, "Geldanlage", fehlerListe, tabName, rahmen, tab, subTab);
        }

        /// <summary>
        /// Active holdings: their kind and their value.
        /// </summary>
        public void CheckFehlerBeteiligungen(List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (Beteiligung beteiligung in _fall.Beteiligungen.Liste)
            {
                if (!beteiligung.Aktiv)
                    continue;
                string name = Name("Beteiligung", beteiligung.Beschreibung);
                if (beteiligung.Beteiligungsart == eBeteiligungsart.keineAngabe)
                    Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, tab, subTab, "Für die " + name + " ist noch keine Beteiligungsart erfasst.", beteiligung.FP24ID, "Beteiligungen");
                if (beteiligung.Wert == 0)
                    Add(fehlerListe, eSidebarEintrag.Warnung, tabName, rahmen, tab, subTab, "Für die " + name + " ist noch kein Wert erfasst.", beteiligung.FP24ID, "Beteiligungen");
            }
        }

        /// <summary>
        /// Active loans: their amount and their borrowing rate.
        /// </summary>
        public void CheckFehlerDarlehen(List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (global::Finanzplaner.Finanzierungsrechner.Finanzierungsrechner darlehen in _fall.Darlehen.Liste)
            {
                global::Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerEingaben eingaben = darlehen.Eingaben;
                if (!eingaben.Aktiv)
                    continue;
                string name = Name("Darlehen", eingaben.Beschreibung);
                if (eingaben.Darlehen == 0)
                    Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, tab, subTab, "Für das " + name + " ist noch kein Darlehensbetrag erfasst.", eingaben.FP24ID, "Darlehen");
                if (eingaben.SollZinssatz == 0)
                    Add(fehlerListe, eSidebarEintrag.Warnung, tabName, rahmen, tab, subTab, "Für das " + name + " ist noch kein Sollzinssatz erfasst.", eingaben.FP24ID, "Darlehen");
            }
        }

        private void PruefeKV(KV kv, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab, bool beitraegePruefen, string was)
        {
            if (kv == null || kv.Versicherungstyp == eKrankenversicherung.keineAngabe)
            {
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, tab, subTab, "Es ist noch keine " + was + " erfasst.");
                return;
            }
            bool privat = kv.Versicherungstyp == eKrankenversicherung.Privat || kv.Versicherungstyp == eKrankenversicherung.BeihilfeMitPKV;
            if (beitraegePruefen && privat && kv.PKV_BeitragBasisleistungen + kv.PKV_BeitragKomfortleistungen == 0)
                Add(fehlerListe, eSidebarEintrag.Fehler, tabName, rahmen, tab, subTab, "Es ist noch kein Beitrag der privaten " + was + " erfasst.");
        }

        private static void PruefeVorsorge(Vorsorge vorsorge, string art, List<SidebarItemFehler> fehlerListe, string tabName, string rahmen, int tab, int subTab)
        {
            string name = Name(art, vorsorge.Beschreibung);
            if (String.IsNullOrEmpty(vorsorge.Gesellschaft))
                Add(fehlerListe, eSidebarEintrag.Warnung, tabName, rahmen, tab, subTab, "Für die " + name + " ist noch keine Gesellschaft erfasst.", vorsorge.FP24ID, "Vorsorgen");
        }

        private string Wer(eZuordnung zuordnung)
        {
            return zuordnung == eZuordnung.Partner ? "den Partner" : "den Kunden";
        }

        private static string Name(string art, string beschreibung)
        {
            return String.IsNullOrEmpty(beschreibung) ? art : art + " \"" + beschreibung + "\"";
        }

        private static void Add(List<SidebarItemFehler> fehlerListe, eSidebarEintrag typ, string tabName, string rahmen, int tab, int subTab, string text, string fp24ID = null, string view = null)
        {
            fehlerListe.Add(new SidebarItemFehler { Typ = typ, TabName = tabName, Rahmen = rahmen, Tab = tab, SubTab = subTab, Text = text, ObjectFP24ID = fp24ID, View = view });
        }

        /// <summary>
        /// Copies the object's entries, so that Tab, SubTab, tab name and frame of the caller do
        /// not change the object's own list. Tab and SubTab 0 keep what the object set.
        /// </summary>
        private static void Uebernehmen(List<SidebarItemFehler> fehlerListe, List<SidebarItemFehler> eintraege, string tabName, string rahmen, int tab, int subTab)
        {
            foreach (SidebarItemFehler eintrag in eintraege)
            {
                SidebarItemFehler fehler = eintrag.DeepCopy();
                fehler.TabName = tabName;
                fehler.Rahmen = rahmen;
                if (tab != 0)
                    fehler.Tab = tab;
                if (subTab != 0)
                    fehler.SubTab = subTab;
                fehlerListe.Add(fehler);
            }
        }
    }
}

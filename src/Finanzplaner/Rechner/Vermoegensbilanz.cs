/*
 * Builds a household statement of assets and liabilities at a given date from the case's pension
 * contracts, assets, properties, shareholdings and loans, plus the overdraft and guarantee figures
 * of the financial analysis. Erstellen sorts each item above the value threshold into category
 * lists through Zuordnen. Zuordnen always puts an item into the joint view and, by its assignment,
 * also into the client's or the partner's view. Summieren then totals the categories and derives
 * gross assets, liabilities and net worth for each of the three views. Off-balance items are
 * listed and totalled but never enter those figures.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Vermögensbilanz des Haushalts nach DIN 77230 zu einem Stichtag: Barvermögen (Konten,
    /// Festgelder, Ansparguthaben, Bausparverträge), Kapitalanlagen (Lebens- und
    /// Rentenversicherungen mit ihrem Rückkaufswert, Wertpapiere), Immobilien (eigen- und
    /// fremdgenutzt nach dem Anteil der Eigennutzung), Beteiligungen, Fahrzeuge und sonstige
    /// Werte; Verbindlichkeiten aus den Restschulden der Darlehen und den in Anspruch genommenen
    /// Dispositionskrediten der Finanzanalyse. Anwartschaften, über die vor Rentenbeginn nicht
    /// verfügt werden kann, und Bürgschaften stehen außerhalb der Bilanz. Kunde und Partner
    /// erhalten die ihnen zugeordneten Positionen, Beide alle.
    /// </summary>
    public sealed class Vermoegensbilanz
    {
        /// <summary>
        /// Pension-contract kinds that count as cash.
        /// </summary>
        private static readonly eVorsorgeart[] Konten =
        {
            eVorsorgeart.Girokonto, eVorsorgeart.Sichteinlagen, eVorsorgeart.Tagesgeld, eVorsorgeart.Sparbuch
        };

        private readonly Fall _fall;

        public Vermoegensbilanz(Fall fall)
        {
            // A null case is rejected at once.
            _fall = fall ?? throw new ArgumentNullException(nameof(fall));
            Ergebnisse = new VermoegensbilanzErgebnisse();
        }

        public VermoegensbilanzErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Erstellt die Bilanz zum Stichtag. Positionen, deren Wert die Wertgrenze nicht
        /// übersteigt, bleiben außen vor (0 nimmt jeden positiven Wert auf).
        /// </summary>
        public void Erstellen(DateTime stichtag, double wertgrenze)
        {
            // All three views are cleared first, so a repeated call starts from scratch.
            Ergebnisse.Kunde.Clear();
            Ergebnisse.Partner.Clear();
            Ergebnisse.Beide.Clear();

            foreach (Vorsorge v in _fall.Vorsorgen.Liste)
            {
                // Pension contracts count at their surrender value. Inactive contracts and values
                // not above the threshold are dropped, so a threshold of 0 leaves out zero and
                // negative values.
                if (!v.Aktiv || v.Rueckkaufswert <= wertgrenze)
                    continue;
                var e = new PrivatBilanzEintrag(v.Rueckkaufswert, Bezeichnung(v.Beschreibung, v.Gesellschaft, VorsorgeartConverter.Convert(v.Vorsorgeart)), eVermoegensbilanzListenEintrag.Vorsorge, v);
                // Order matters: statutory, company, Basis and Riester pensions go off the balance
                // sheet before the account, building-savings and insurance checks run. A contract
                // that matches none of them counts as securities.
                if (v.IsGesetzlicheAltersvorsorge() || v.IsbAV() || v.Vorsorgeart == eVorsorgeart.BasisRente || v.Vorsorgeart == eVorsorgeart.RiesterRentePrivat)
                    Zuordnen(v.Zuordnung, e, d => d.NichtBilanzierbareVermoegenswerteListe);
                else if (Array.IndexOf(Konten, v.Vorsorgeart) >= 0)
                    Zuordnen(v.Zuordnung, e, d => d.BarvermoegenListe);
                else if (v.Vorsorgeart == eVorsorgeart.Bausparvertrag)
                    Zuordnen(v.Zuordnung, e, d => d.BausparvermoegenListe);
                else if (v.IsPersonenversicherung())
                    Zuordnen(v.Zuordnung, e, d => d.LebensRentenversicherungenListe);
                else
                    Zuordnen(v.Zuordnung, e, d => d.WertpapiervermoegenListe);
            }

            foreach (VermoegensWert w in _fall.Vermoegenswerte.Liste)
            {
                // Assets without an amount are skipped along with inactive ones and those not
                // above the threshold.
                if (!w.Aktiv || !w.Betrag.HasValue || w.Betrag.Value <= wertgrenze)
                    continue;
                var e = new PrivatBilanzEintrag(w.Betrag.Value, Bezeichnung(w.BeschreibungsText, null, FastStringEnumHelper.stringValueOf(w.ArtVermoegenswert)), eVermoegensbilanzListenEintrag.Vermoegenswert, w);
                switch (w.ArtVermoegenswert)
                {
                    case eArtVermoegenswert.Festgelder:
                    case eArtVermoegenswert.Ansparguthaben:
                        Zuordnen(w.Zuordnung, e, d => d.BarvermoegenListe);
                        break;
                    case eArtVermoegenswert.Aktien:
                    case eArtVermoegenswert.Aktienfond:
                        Zuordnen(w.Zuordnung, e, d => d.WertpapiervermoegenListe);
                        break;
                    case eArtVermoegenswert.KFZ:
                    case eArtVermoegenswert.Wasserfahrzeug:
                    case eArtVermoegenswert.Luftfahrzeug:
                    case eArtVermoegenswert.SonstigesLandfahrzeug:
                        Zuordnen(w.Zuordnung, e, d => d.FahrzeugeListe);
                        break;
                    default:
                        Zuordnen(w.Zuordnung, e, d => d.SonstigesListe);
                        break;
                }
            }

            foreach (Immobilie i in _fall.Immobilien.Liste)
            {
                if (!i.Aktiv)
                    continue;
                // The property's value at the date arrives as a ready entry, which is then tagged
                // as a property entry here.
                PrivatBilanzEintrag e = i.GetWertZumDatum(_fall.Prognosedatum, stichtag);
                if (e.WertInEuro <= wertgrenze)
                    continue;
                e.ListenEintrag = eVermoegensbilanzListenEintrag.Immobilie;
                e.item = i;
                // The whole value goes to the property list. The self-used and let shares are
                // split off into lists that are totalled only for display, so gross assets count
                // the property once. Example: 400,000 at 30 % self-use gives 120,000 and 280,000,
                // and a share of 0 or 100 creates only one of the two.
                double eigen = e.WertInEuro * i.AnteilEigennutzung / 100.0;
                Zuordnen(i.Zuordnung, e, d => d.ImmobilienvermoegenListe);
                if (eigen > 0)
                    Zuordnen(i.Zuordnung, new PrivatBilanzEintrag(eigen, e.Bezeichnung, eVermoegensbilanzListenEintrag.Immobilie, i), d => d.ImmobilienvermoegenEigengenutztListe);
                if (e.WertInEuro - eigen > 0)
                    Zuordnen(i.Zuordnung, new PrivatBilanzEintrag(e.WertInEuro - eigen, e.Bezeichnung, eVermoegensbilanzListenEintrag.Immobilie, i), d => d.ImmobilienvermoegenFremdgenutztListe);
            }

            foreach (Beteiligung b in _fall.Beteiligungen.Liste)
            {
                if (!b.Aktiv || b.Wert <= wertgrenze)
                    continue;
                var e = new PrivatBilanzEintrag(b.Wert, Bezeichnung(b.Beschreibung, b.Gesellschaft, FastStringEnumHelper.stringValueOf(b.Beteiligungsart)), eVermoegensbilanzListenEintrag.Beteiligung, b);
                Zuordnen(b.Zuordnung, e, d => d.BeteiligungenListe);
            }

            foreach (Finanzierungsrechner.Finanzierungsrechner f in _fall.Darlehen.Liste)
            {
                if (!f.Aktiv)
                    continue;
                // Guarantees and overdrafts take their amounts from the loan's inputs; other loans
                // use their repayment plan at the date.
                double rest = Restschuld(f, stichtag);
                if (rest <= wertgrenze)
                    continue;
                var e = new PrivatBilanzEintrag(rest, Bezeichnung(f.Eingaben.Beschreibung, null, FastStringEnumHelper.stringValueOf(f.DarlehenTyp)), eVermoegensbilanzListenEintrag.Darlehen, f);
                // The lambda picks the list inside each view it is applied to, so the loan lands
                // in the same category in every view it is assigned to.
                Zuordnen(f.Eingaben.Zuordnung, e, d => DarlehensListe(d, f));
            }

            // Partner figures are added only for a two-person household.
            Dispositionskredite(eZuordnung.Kunde, _fall.FinanzanalyseNormEingaben.Kunde, wertgrenze);
            if (FamilienstandConverter.is2Personen(_fall.Familienstand))
                Dispositionskredite(eZuordnung.Partner, _fall.FinanzanalyseNormEingaben.Partner, wertgrenze);

            Summieren(Ergebnisse.Kunde);
            Summieren(Ergebnisse.Partner);
            Summieren(Ergebnisse.Beide);
            Ergebnisse.BeschriftungSummeAktiva = "Summe Vermögen";
            Ergebnisse.BeschriftungSummePassiva = "Summe Verbindlichkeiten";
        }

        /// <summary>
        /// Die Liste eines Darlehens: Bürgschaften außerhalb der Bilanz, Immobiliendarlehen nach
        /// der Nutzung der finanzierten Immobilie (ohne verknüpfte Immobilie als eigengenutzt).
        /// </summary>
        private List<PrivatBilanzEintrag> DarlehensListe(VermoegensbilanzDetails d, Finanzierungsrechner.Finanzierungsrechner f)
        {
            switch (f.DarlehenTyp)
            {
                case eDarlehenTyp.Buergschaft:
                    return d.NichtBilanzierbareDarlehenListe;
                case eDarlehenTyp.Dispositionskredit:
                    return d.DispositionsKrediteListe;
                case eDarlehenTyp.Konsumentenkredit:
                    return d.KonsumentenKrediteListe;
                case eDarlehenTyp.ImmobilienDarlehen:
                case eDarlehenTyp.AnnuitaetenDarlehen:
                    Immobilie objekt = _fall.Immobilien.Liste.Find(x => x.ID == f.Eingaben.ImmobilienID);
                    // A loan on a property with less than 50 % self-use counts as a let-property
                    // loan. 50 % or more, or no linked property found, counts as self-used.
                    // Example: 40 % is fremdgenutzt, 50 % is eigengenutzt.
                    return objekt != null && objekt.AnteilEigennutzung < 50 ? d.ImmobilienDarlehenFremdgenutztListe : d.ImmobilienDarlehenEigengenutztListe;
                default:
                    return d.SonstigeDarlehenListe;
            }
        }

        /// <summary>
        /// Was zum Stichtag geschuldet wird: bei einer Bürgschaft der verbürgte Betrag, bei einem
        /// Dispositionskredit der in Anspruch genommene Rahmen, sonst die Restschuld des
        /// Tilgungsplans.
        /// </summary>
        private static double Restschuld(Finanzierungsrechner.Finanzierungsrechner f, DateTime stichtag)
        {
            switch (f.DarlehenTyp)
            {
                case eDarlehenTyp.Buergschaft:
                    return f.Eingaben.Buergschaft;
                case eDarlehenTyp.Dispositionskredit:
                    return f.Eingaben.InanspruchgenommenerDispositionskredit;
                default:
                    return f.Ergebnis.GetRestschuld(new Date(stichtag));
            }
        }

        /// <summary>Der genutzte Dispositionsrahmen und Bürgschaften, wie in der Finanzanalyse erfasst.</summary>
        private void Dispositionskredite(eZuordnung zuordnung, FinanzAnalyseNorm_Eingaben_Person angaben, double wertgrenze)
        {
            // Missing analysis inputs add nothing; each figure must also exceed the threshold to
            // be listed.
            if (angaben == null)
                return;
            if (angaben.InanspruchgenommeneDispositionskredite > wertgrenze)
                Zuordnen(zuordnung, new PrivatBilanzEintrag(angaben.InanspruchgenommeneDispositionskredite, "in Anspruch genommener Dispositionskredit", eVermoegensbilanzListenEintrag.Darlehen, angaben), d => d.DispositionsKrediteListe);
            if (angaben.Buergschaft > wertgrenze)
                Zuordnen(zuordnung, new PrivatBilanzEintrag(angaben.Buergschaft, "Bürgschaft", eVermoegensbilanzListenEintrag.Darlehen, angaben), d => d.NichtBilanzierbareDarlehenListe);
        }

        private static string Bezeichnung(string beschreibung, string gesellschaft, string art)
        {
            // Falls back to the kind's caption when there is no description, and appends the
            // company in brackets when one is given.
            string text = string.IsNullOrEmpty(beschreibung) ? art : beschreibung;
            return string.IsNullOrEmpty(gesellschaft) ? text : text + " (" + gesellschaft + ")";
        }

        /// <summary>Beide erhält jede Position; Kunde und Partner nur die ihnen zugeordneten.</summary>
        private void Zuordnen(eZuordnung zuordnung, PrivatBilanzEintrag eintrag, Func<VermoegensbilanzDetails, List<PrivatBilanzEintrag>> liste)
        {
            // The entry records its assignment, and the same entry object goes into the joint list
            // and into the person's list. Any other assignment value reaches only Beide.
            eintrag.Zuordnung = zuordnung;
            liste(Ergebnisse.Beide).Add(eintrag);
            if (zuordnung == eZuordnung.Kunde)
                liste(Ergebnisse.Kunde).Add(eintrag);
            else if (zuordnung == eZuordnung.Partner)
                liste(Ergebnisse.Partner).Add(eintrag);
        }

        /// <summary>
        /// Die Summen der Kategorien; das Barvermögen schließt das Bausparvermögen ein, die
        /// sonstigen Werte die Fahrzeuge, die sonstigen Vermögenswerte Beteiligungen und Sonstiges.
        /// </summary>
        private static void Summieren(VermoegensbilanzDetails d)
        {
            // Building savings are totalled under their own heading and then folded into the cash
            // total, overwriting the account-only total that Kategorie set. Vehicles are folded
            // into Sonstiges the same way.
            double bauspar = Kategorie(d.Bausparvermoegen, "Bausparvermögen", d.BausparvermoegenListe);
            double bar = Kategorie(d.Barvermoegen, "Barvermögen", d.BarvermoegenListe) + bauspar;
            d.Barvermoegen.WertInEuro = bar;
            double versicherungen = Kategorie(d.LebensRentenversicherungen, "Lebens- und Rentenversicherungen", d.LebensRentenversicherungenListe);
            double wertpapiere = Kategorie(d.Wertpapiervermoegen, "Wertpapiervermögen", d.WertpapiervermoegenListe);
            d.Kapitalanlagen.Bezeichnung = "Kapitalanlagen";
            d.Kapitalanlagen.WertInEuro = versicherungen + wertpapiere;
            double immobilien = Kategorie(d.Immobilienvermoegen, "Immobilienvermögen", d.ImmobilienvermoegenListe);
            Kategorie(d.ImmobilienvermoegenEigengenutzt, "eigengenutzte Immobilien", d.ImmobilienvermoegenEigengenutztListe);
            Kategorie(d.ImmobilienvermoegenFremdgenutzt, "fremdgenutzte Immobilien", d.ImmobilienvermoegenFremdgenutztListe);
            double beteiligungen = Kategorie(d.Beteiligungen, "Beteiligungen", d.BeteiligungenListe);
            double fahrzeuge = Kategorie(d.Fahrzeuge, "Fahrzeuge", d.FahrzeugeListe);
            double sonstiges = Kategorie(d.Sonstiges, "Sonstiges", d.SonstigesListe) + fahrzeuge;
            d.Sonstiges.WertInEuro = sonstiges;
            d.SonstigeVermoegenswerte.Bezeichnung = "Sonstige Vermögenswerte";
            d.SonstigeVermoegenswerte.WertInEuro = beteiligungen + sonstiges;
            // Off-balance assets and liabilities get their own headings and totals but stay out of
            // the gross, liability and net figures.
            Kategorie(d.NichtBilanzierbareVermoegenswerte, "Nicht bilanzierbare Vermögenswerte", d.NichtBilanzierbareVermoegenswerteListe);

            double schulden = Kategorie(d.DispositionsKredite, "Dispositionskredite", d.DispositionsKrediteListe)
                + Kategorie(d.KonsumentenKredite, "Konsumentenkredite", d.KonsumentenKrediteListe)
                + Kategorie(d.ImmobilienDarlehenEigengenutzt, "Immobiliendarlehen (eigengenutzt)", d.ImmobilienDarlehenEigengenutztListe)
                + Kategorie(d.ImmobilienDarlehenFremdgenutzt, "Immobiliendarlehen (fremdgenutzt)", d.ImmobilienDarlehenFremdgenutztListe)
                + Kategorie(d.SonstigeDarlehen, "Sonstige Darlehen", d.SonstigeDarlehenListe);
            Kategorie(d.NichtBilanzierbareDarlehen, "Nicht bilanzierbare Verbindlichkeiten", d.NichtBilanzierbareDarlehenListe);

            d.BruttoVermoegen = bar + d.Kapitalanlagen.WertInEuro + immobilien + d.SonstigeVermoegenswerte.WertInEuro;
            d.SummeDerVerbindlichkeiten = schulden;
            // Example: gross assets of 500,000 and liabilities of 320,000 give a net worth of
            // 180,000.
            d.Nettovermoegen = d.BruttoVermoegen - schulden;

            // The four asset headings and five liability headings are appended in display order.
            d.AktivaListe.AddRange(new[] { d.Barvermoegen, d.Kapitalanlagen, d.Immobilienvermoegen, d.SonstigeVermoegenswerte });
            d.PassivaListe.AddRange(new[] { d.DispositionsKredite, d.KonsumentenKredite, d.ImmobilienDarlehenEigengenutzt, d.ImmobilienDarlehenFremdgenutzt, d.SonstigeDarlehen });
        }

        /// <summary>
        /// Sums the list into the heading entry, marks that entry as a heading and returns the sum;
        /// an empty list gives 0.
        /// </summary>
        private static double Kategorie(PrivatBilanzEintrag summe, string bezeichnung, List<PrivatBilanzEintrag> liste)
        {
            double wert = 0.0;
            foreach (PrivatBilanzEintrag e in liste)
                wert += e.WertInEuro;
            summe.Bezeichnung = bezeichnung;
            summe.Ueberschrift = true;
            summe.WertInEuro = wert;
            return wert;
        }
    }
}

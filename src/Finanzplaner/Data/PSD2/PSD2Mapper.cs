/*
 * Turns bank transactions into contracts, average monthly expenses and monthly incomes, all stored
 * in one shared PSD2Daten object. The transactions come either from a semicolon-separated export
 * through ReadTransactionFromFile or from a list handed to the list overload of MapTransactions.
 * MapTransactions(eKontoinhaber) then sorts each transaction into categories by exact matches on
 * its tag strings, using the private ReadX, IstX and HasTags helpers. Results are added into the
 * PSD2Daten instance, so several accounts can be mapped one after another into the same object.
 * RoundEinnahmenAusgaben rounds the accumulated values in place, and any mapping after it adds
 * onto already rounded figures.
 */
using Finanzplaner.Data;
using Finanzplaner.Schnittstellen.Fino;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Finanzplaner.Data.PSD2
{
    /// <summary>
    /// Mapper zur Übernahme von <see cref="Transaction"/> aus einem Export
    /// in den <see cref="PSD2Daten"/>
    /// </summary>
    public class PSD2Mapper
    {
        /// <summary>
        /// Informationen aus einer PSD2-Schnittstelle
        /// </summary>
        private PSD2Daten psd2Daten;

        /// <summary>
        /// Transaktionen des eingelesenen Kontos
        /// </summary>
        private List<Transaction> currentBankAccountTransactions;

        /// <summary>
        /// Referenzzeitpunkt 1.1.1970 00:00:00
        /// </summary>
        private DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PSD2Mapper"/> Klasse.
        /// </summary>
        /// <param name="psd2Daten">Informationen aus einer PSD2-Schnittstelle</param>
        public PSD2Mapper(PSD2Daten psd2Daten)
        {
            // The given PSD2Daten is kept by reference, not copied, and every mapping call writes
            // into this same object. Contracts and expenses already in it are added to rather than
            // replaced; incomes of a Kunde or Partner account are the exception, see
            // MapTransactions.
            this.psd2Daten = psd2Daten;
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PSD2Mapper"/> Klasse.
        /// </summary>
        public PSD2Mapper()
        {
            // Starts from a fresh PSD2Daten. MapTransactions and RoundEinnahmenAusgaben read and
            // write its Ausgaben, EinnahmenPerson1, EinnahmenPerson2 and Vertraege members.
            this.psd2Daten = new PSD2Daten();
        }

        /// <summary>
        /// Ruft die durch den Mapper verarbeiteten PSD2-Daten ab.
        /// </summary>
        public PSD2Daten PSDDaten
        {
            // Returns the live instance the mapper writes to, not a snapshot, so later
            // MapTransactions or RoundEinnahmenAusgaben calls show through a reference taken
            // earlier.
            get { return this.psd2Daten; }
        }

        /// <summary>
        /// Ruft die Transaktionen des bisher eingelesenen Kontos ab.
        /// </summary>
        private List<Transaction> _CurrentBankAccountTransactions { get => currentBankAccountTransactions; set => currentBankAccountTransactions = value; }

        /// <summary>
        /// Liest die Transaktionen aus einer Datei ein.
        /// </summary>
        /// <param name="filename">Pfad zur CSV-Datei mit den Transaktionen</param>
        public void ReadTransactionFromFile(string filename =
            "C:\\fino\\FinoTransactionsFinoBank.csv")
        {
            // ReadAllLines loads the whole file at once and throws if the file cannot be read,
            // before the current transaction list is touched.
            List<string> lines = File.ReadAllLines(filename).ToList();
            // Each call replaces the current list. Transactions from an earlier read, or from the
            // list overload of MapTransactions, are dropped, not merged.
            this._CurrentBankAccountTransactions = new List<Transaction>();

            // The first line is always skipped as the column header, whatever it contains. A file
            // holding only a header yields an empty list, which MapTransactions then ignores.
            bool isHeader = true;
            foreach (string line in lines)
            {
                if (isHeader)
                {
                    isHeader = false;
                    continue;
                }
                Transaction transaction = new Transaction();
                // Expected column order: 0 booking date, 1 payment partner name, 2 purpose, 3
                // amount, 4 tags. Fields are not unquoted, so a semicolon inside a value shifts
                // the columns. A line with fewer than five fields, a blank line included, makes
                // the column access throw IndexOutOfRangeException.
                string[] columns = line.Split(';');

                // DateTime.Parse uses the current culture, so the date format in the file must
                // match the machine's culture. The subtraction base is the same instant as
                // unixEpoch, which lets MapTransactions turn bookingDate back into a date with
                // unixEpoch.AddSeconds.
                TimeSpan sinceEpoch = DateTime.Parse(columns[0]) - new DateTime(1970, 1, 1, 0, 0, 0);

                // Stored as whole seconds since the Unix epoch. For example, a date exactly one
                // day after the epoch gives 86400, and fractions of a second are rounded away.
                transaction.bookingDate = (int)Math.Round(sinceEpoch.TotalSeconds, 0);
                // A Paymentpartner is created for every line, even when column 1 is empty. In that
                // case its name is an empty string, and MapTransactions leaves the contract's
                // PaymentPartner unset.
                transaction.paymentPartner = new Paymentpartner() { name = columns[1] };
                transaction.purpose = columns[2];
                // The sign is kept here; MapTransactions later replaces it with the magnitude.
                // Double.Parse also follows the current culture, so under German settings "1,5"
                // reads as one and a half.
                transaction.amount = Double.Parse(columns[3]);
                // Tags are separated by exactly " / ", so "spending / mobility" gives
                // ["spending","mobility"]. A slash without the surrounding spaces does not split,
                // and an empty column gives an empty list. All later lookups are exact,
                // case-sensitive comparisons of these strings.
                transaction.tags = columns[4].Split(new string[] { " / " }, StringSplitOptions.RemoveEmptyEntries).ToList();

                this._CurrentBankAccountTransactions.Add(transaction);
            }
        }

        /// <summary>
        /// Ermittelt die Vertragsart anhand der Tags in der Transaktion
        /// </summary>
        /// <param name="transaktion"></param>
        /// <returns></returns>
        private ePSD2Vertragsart ReadVertragsart(Transaction transaktion)
        {
            // Checks run in this fixed order and the first tag found wins, which decides the type
            // when several insurance tags are present. For example,
            // ["insurance","insurance_life","insurance_riester"] hits insurance_life first and
            // gives RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung. Tags
            // match only as whole strings, so "insurance_care" never matches
            // "insurance_care_long_term". A transaction with none of the listed tags gets
            // unbekannt.
            if (transaktion.tags.Contains("insurance_accident"))
                return ePSD2Vertragsart.Unfallversicherung;

            if (transaktion.tags.Contains("insurance_building"))
                return ePSD2Vertragsart.Gebaeudeversicherung;

            if (transaktion.tags.Contains("insurance_business_liability"))
                return ePSD2Vertragsart.Betriebshaftpflichtversicherung;

            if (transaktion.tags.Contains("insurance_car"))
                return ePSD2Vertragsart.KFZVersicherung;

            // Placed before insurance_care, so a transaction carrying both care tags is typed
            // Pflegepflichtversicherung.
            if (transaktion.tags.Contains("insurance_care_long_term"))
                return ePSD2Vertragsart.Pflegepflichtversicherung;

            if (transaktion.tags.Contains("insurance_care"))
                return ePSD2Vertragsart.Pflegeversicherung;

            if (transaktion.tags.Contains("insurance_commercial_credit"))
                return ePSD2Vertragsart.Warenkreditversicherung;

            if (transaktion.tags.Contains("insurance_contents"))
                return ePSD2Vertragsart.Hausratversicherung;

            if (transaktion.tags.Contains("insurance_d_and_o"))
                return ePSD2Vertragsart.Vermoegensschadenhaftpflichtversicherung;

            if (transaktion.tags.Contains("insurance_death_benefit"))
                return ePSD2Vertragsart.Sterbegeldversicherung;

            if (transaktion.tags.Contains("insurance_hardware"))
                return ePSD2Vertragsart.Geraeteversicherung;

            if (transaktion.tags.Contains("insurance_income_compensation"))
                return ePSD2Vertragsart.Schadensregulierung;

            if (transaktion.tags.Contains("insurance_income_private_health_billing"))
                return ePSD2Vertragsart.RueckerstattungPKV;

            // This test comes before insurance_income_sickchild, so a transaction carrying both
            // tags gets ZahlungVonVersicherung.
            if (transaktion.tags.Contains("insurance_income"))
                return ePSD2Vertragsart.ZahlungVonVersicherung;

            if (transaktion.tags.Contains("insurance_income_sickchild"))
                return ePSD2Vertragsart.Kinderkrankengeld;

            if (transaktion.tags.Contains("insurance_legal"))
                return ePSD2Vertragsart.Rechtsschutzversicherung;

            if (transaktion.tags.Contains("insurance_liability"))
                return ePSD2Vertragsart.Privathaftpflicht;

            if (transaktion.tags.Contains("insurance_life_endowment"))
                return ePSD2Vertragsart.Kapitallebensversicherung;

            if (transaktion.tags.Contains("insurance_life_repurchase"))
                return ePSD2Vertragsart.Lebensversicherung;

            if (transaktion.tags.Contains("insurance_life_term"))
                return ePSD2Vertragsart.Risikolebensversicherung;

            if (transaktion.tags.Contains("insurance_occupational_disability"))
                return ePSD2Vertragsart.Berufsunfaehigkeitsversicherung;

            if (transaktion.tags.Contains("insurance_package"))
                return ePSD2Vertragsart.VersicherungszahlungBuendelpaket;

            if (transaktion.tags.Contains("insurance_pension_fund"))
                return ePSD2Vertragsart.Versorgungswerk;

            if (transaktion.tags.Contains("insurance_pension"))
                return ePSD2Vertragsart.Pensionskasse;

            if (transaktion.tags.Contains("insurance_private_health"))
                return ePSD2Vertragsart.PKV;

            if (transaktion.tags.Contains("insurance_property"))
                return ePSD2Vertragsart.Sachversicherung;

            if (transaktion.tags.Contains("insurance_retention"))
                return ePSD2Vertragsart.AusgabeSelbstbeteiligung;

            if (transaktion.tags.Contains("insurance_life"))
                return ePSD2Vertragsart.RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung;

            if (transaktion.tags.Contains("insurance_riester"))
                return ePSD2Vertragsart.Riesterrente;


            if (transaktion.tags.Contains("insurance_supplementary"))
                return ePSD2Vertragsart.Zusatzversicherung;

            if (transaktion.tags.Contains("insurance_travel"))
                return ePSD2Vertragsart.Reiseversicherung;

            if (transaktion.tags.Contains("insurance_visual_aid"))
                return ePSD2Vertragsart.Brillenversicherung;

            if (transaktion.tags.Contains("insurance_income_accident"))
                return ePSD2Vertragsart.GesetzlicheUnfallversicherung;

            if (transaktion.tags.Contains("insurance_income_care"))
                return ePSD2Vertragsart.Pflegeversicherung;

            if (transaktion.tags.Contains("insurance_income_illness"))
                return ePSD2Vertragsart.KrankenkasseKrankengeld;

            if (transaktion.tags.Contains("insurance_pension_employer_funded"))
                return ePSD2Vertragsart.BetrieblicheAltersvorsorge;

            if (transaktion.tags.Contains("insurance_professional_liability"))
                return ePSD2Vertragsart.Berufshalftpflichtversicherung;

            if (transaktion.tags.Contains("insurance_statutory_health"))
                return ePSD2Vertragsart.GesetzlicheKrankenversicherung;

            if (transaktion.tags.Contains("insurance_pet_illness"))
                return ePSD2Vertragsart.Tierkrankenversicherung;

            if (transaktion.tags.Contains("insurance_pet_liability"))
                return ePSD2Vertragsart.Tierhalterhaftpflicht;

            if (transaktion.tags.Contains("insurance_pet"))
                return ePSD2Vertragsart.TierkrankenversicherungUndOderTierhalterhaftpflicht;

            // The credit tags are tested last, so a credit transaction that also carries any
            // insurance tag above is typed by that insurance tag.
            if (transaktion.tags.Contains("consumer_credit"))
                return ePSD2Vertragsart.Konsumentenkredit;

            if (transaktion.tags.Contains("credit_rate"))
                return ePSD2Vertragsart.Kredit;

            return ePSD2Vertragsart.unbekannt;
        }

        /// <summary>
        /// Ermittelt die Zahlungsweise anhand der Tags in der Transaktion
        /// </summary>
        /// <param name="transaktion"></param>
        /// <returns></returns>
        private eZahlungsweise ReadZahlungsweise(Transaction transaktion)
        {
            // If several interval tags are present, weekly beats monthly and monthly beats yearly.
            // Without any interval tag the contract counts as a single payment (Einmal).
            if (transaktion.tags.Contains("fix_interval_weekly"))
                return eZahlungsweise.Woche;

            if (transaktion.tags.Contains("fix_interval_monthly"))
                return eZahlungsweise.Monat;

            if (transaktion.tags.Contains("fix_interval_yearly"))
                return eZahlungsweise.Jahr;

            return eZahlungsweise.Einmal;
        }


        /// <summary>
        /// True for the six tags counted as old-age savings. MapTransactions uses it twice: in the
        /// spending chain, where it only counts if no earlier spending group matched, and in the
        /// separate check for transactions not tagged "spending".
        /// </summary>
        private bool IstAnsparung(Transaction transaction)
        {
            if (transaction.tags.Contains("insurance_life_endowment"))
                return true;
            if (transaction.tags.Contains("insurance_pension_fund"))
                return true;
            if (transaction.tags.Contains("insurance_pension"))
                return true;
            if (transaction.tags.Contains("insurance_life"))
                return true;
            if (transaction.tags.Contains("insurance_riester"))
                return true;
            if (transaction.tags.Contains("insurance_pension_employer_funded"))
                return true;


            return false;
        }

        private bool IstVertrag(Transaction transaktion)
        {
            // Only the bare tag "insurance" marks an insurance contract. A transaction tagged
            // "insurance_car" without "insurance" is not a contract, so ReadVertragsart is never
            // called for it. Credits qualify through consumer_credit or credit_rate alone.
            return transaktion.tags.Contains("insurance")
                || transaktion.tags.Contains("consumer_credit")
                || transaktion.tags.Contains("credit_rate");
        }

        private bool NettoerwerbseinkommenHasTags(List<string> tags)
        {
            // Gate for all income categories: MapTransactions records income only for transactions
            // tagged "earning", and the helpers below then choose the category.
            if (tags.Contains("earning")) return true;

            return false;
        }

        private bool Nettorenteneinkommen(List<string> tags)
        {
            // A match here routes the amount into the nettoerwerbseinkommen accumulator, so these
            // salary tags end up as Nettoerwerbseinkommen.
            if (tags.Contains("salary")) return true;
            if (tags.Contains("vacation_deposit_income")) return true;
            if (tags.Contains("salary_apprenticeship")) return true;
            if (tags.Contains("salary_expenses")) return true;
            if (tags.Contains("salary_irregular")) return true;

            return false;
        }

        private bool NettoeinkommenVermietungVerpachtung(List<string> tags)
        {
            // Tested right after the salary tags; a match goes to
            // nettoeinkommenVermietungVerpachtung.
            if (tags.Contains("rental_income")) return true;
            if (tags.Contains("rental_income_apartment")) return true;
            if (tags.Contains("rental_income_other")) return true;

            return false;
        }

        private bool Altersrvorsorge(List<string> tags)
        {
            // A match routes the amount into the nettorenteneinkommen accumulator.
            if (tags.Contains("pension")) return true;
            return false;
        }

        private bool EinstiegsgeldHasTags(List<string> tags)
        {
            // A match routes the amount into nettovermoegenseinkommenBetrieb.
            if (tags.Contains("einstiegsgeld")) return true;

            return false;
        }


        private bool NettovermoegenseinkommenHasTags(List<string> tags)
        {
            // capital_assets_sale also appears in the next helper, but this one is tested first.
            // An earning with that tag therefore always lands in nettovermoegenseinkommen, and
            // only "cheque" reaches the next category.
            if (tags.Contains("capital_assets_rent")) return true;
            if (tags.Contains("capital_assets")) return true;
            if (tags.Contains("capital_assets_sale")) return true;

            return false;
        }

        private bool NettovermoegenseinkommenSonstigeHasTags(List<string> tags)
        {
            // Only reached when the previous helper found none of its tags.
            if (tags.Contains("capital_assets_sale")) return true;
            if (tags.Contains("cheque")) return true;

            return false;
        }

        private bool SonstigeNettoeinkommenHasTags(List<string> tags)
        {
            // Tested last among the income categories. An "earning" transaction that matches no
            // helper at all is not counted as income.
            if (tags.Contains("bail_income")) return true;
            if (tags.Contains("bail_rental")) return true;
            if (tags.Contains("energie_income")) return true;
            if (tags.Contains("gamble_income")) return true;
            if (tags.Contains("income_tax")) return true;
            if (tags.Contains("insurance_income_compensation")) return true;
            if (tags.Contains("insurance_income_private_health_billing")) return true;
            if (tags.Contains("insurance_income")) return true;
            if (tags.Contains("insurance_income_sickchild")) return true;
            if (tags.Contains("litigation_income")) return true;
            if (tags.Contains("alimony_income")) return true;
            if (tags.Contains("credit_income")) return true;
            if (tags.Contains("credit_income_student")) return true;
            if (tags.Contains("housekeeping_money_income")) return true;
            if (tags.Contains("incometax_refund")) return true;
            if (tags.Contains("insurance_income_accident")) return true;
            if (tags.Contains("insurance_income_care")) return true;
            if (tags.Contains("insurance_income_illness")) return true;
            if (tags.Contains("tax_refund")) return true;
            if (tags.Contains("car_tax_refund")) return true;
            if (tags.Contains("inheritance_payout")) return true;
            if (tags.Contains("refund")) return true;
            if (tags.Contains("cryptocurrency_payout")) return true;
            if (tags.Contains("private_sale")) return true;
            if (tags.Contains("private_draw")) return true;
            if (tags.Contains("royalties")) return true;
            if (tags.Contains("family_internal_earnings")) return true;
            if (tags.Contains("girogo_recharge")) return true;
            if (tags.Contains("remittance_card")) return true;
            if (tags.Contains("cashback")) return true;
            if (tags.Contains("child_benefits")) return true;
            if (tags.Contains("corona_aid")) return true;
            if (tags.Contains("elterngeld")) return true;
            if (tags.Contains("expense_allowance")) return true;
            if (tags.Contains("governmental_child_support")) return true;
            if (tags.Contains("governmental")) return true;
            if (tags.Contains("family_spending_pocketmoney")) return true;
            if (tags.Contains("government_benefit")) return true;
            if (tags.Contains("ausbildungsbeihilfe")) return true;
            if (tags.Contains("bafoeg_income")) return true;
            if (tags.Contains("beihilfe")) return true;
            if (tags.Contains("beihilfe_job")) return true;

            return false;
        }

        /// <summary>
        /// Mappt Transaktionen
        /// </summary>
        public void MapTransactions(List<Transaction> transaction, eKontoinhaber zuordnung)
        {
            // The list is used by reference, not copied. MapTransactions rewrites negative amounts
            // in these Transaction objects, so the caller's list holds positive amounts
            // afterwards. Transactions read earlier from a file are replaced.
            this._CurrentBankAccountTransactions = transaction;
            this.MapTransactions(zuordnung);
        }

        /// <summary>
        /// Mappend der zuvor mit <see cref="ReadTransactionFromFile(string)"/> eingelesenen Transaktionen
        /// </summary>
        public void MapTransactions(eKontoinhaber kontoinhaber)
        {
            // Needs a list from ReadTransactionFromFile or the other overload; without one the
            // list is null and this check throws NullReferenceException. An empty list leaves
            // PSD2Daten untouched, and the check also keeps First and Last below from throwing.
            if (this._CurrentBankAccountTransactions.Count == 0)
                return;

            // Accumulators for this call only. Expenses are summed as totals and divided by the
            // covered months at the end. Incomes are collected with their booking dates, and each
            // accumulator's GetMonthlyMedianusValue result is stored as the monthly income.
            PSD2DatenAusgaben ausgaben = new PSD2DatenAusgaben();

            PSD2AverageMonthMedianus nettoerwerbseinkommen = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus nettorenteneinkommen = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus nettovermoegenseinkommenBetrieb = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus nettovermoegenseinkommen = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus nettovermoegenseinkommenSonstige = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus sonstigeNettoeinkommen = new PSD2AverageMonthMedianus();
            PSD2AverageMonthMedianus nettoeinkommenVermietungVerpachtung = new PSD2AverageMonthMedianus();

            foreach (Transaction transaktion in this._CurrentBankAccountTransactions)
            {
                // The sign is dropped in place, so from here on income and spending are both
                // positive and categories come only from tags. The change stays in the Transaction
                // objects: mapping the same list again sees values that are already positive.
                if (transaktion.amount < 0)
                    transaktion.amount = transaktion.amount * -1;

                // Contract detection is independent of the income and spending branches below, so
                // one transaction can yield a contract and also count as an expense. Beitrag is
                // the absolute amount, and Beitragsdynamik is always 0.
                if (IstVertrag(transaktion))
                {
                    PSD2DatenVertrag vertrag = new PSD2DatenVertrag();
                    vertrag.Beitrag = transaktion.amount;
                    vertrag.Beitragsdynamik = 0;
                    vertrag.Vertragsart = ReadVertragsart(transaktion);
                    vertrag.Zahlweise = ReadZahlungsweise(transaktion);

                    if (transaktion.paymentPartner != null)
                    {
                        if (!String.IsNullOrWhiteSpace(transaktion.paymentPartner.name))
                            vertrag.PaymentPartner = transaktion.paymentPartner.name;
                    }

                    // The duplicate key is Zahlweise, Vertragsart and PaymentPartner. The first
                    // transaction with a key fixes the Beitrag, and later ones with the same key,
                    // such as further monthly debits of the same policy, are skipped. Contracts
                    // from earlier calls take part too, so mapping a second account does not add a
                    // contract already found.
                    if (!this.psd2Daten.Vertraege.Any(l => l.Zahlweise == vertrag.Zahlweise
                        && l.Vertragsart == vertrag.Vertragsart
                        && l.PaymentPartner == vertrag.PaymentPartner))
                    {
                        this.psd2Daten.Vertraege.Add(vertrag);
                    }
                }

                // "earning" is checked before "spending", so a transaction with both tags counts
                // only as income. One with neither tag may still count as a contract or as
                // savings. The booking date is rebuilt from epoch seconds so the accumulators can
                // group by month.
                if (NettoerwerbseinkommenHasTags(transaktion.tags))
                {
                    DateTime buchungsdatum = this.unixEpoch.AddSeconds(transaktion.bookingDate);

                    // The first matching group wins, in this order: salary, rental, pension,
                    // einstiegsgeld, capital assets, other capital, other income.
                    if (Nettorenteneinkommen(transaktion.tags))
                        nettoerwerbseinkommen.Add(buchungsdatum, transaktion.amount);
                    else if (NettoeinkommenVermietungVerpachtung(transaktion.tags))
                        nettoeinkommenVermietungVerpachtung.Add(buchungsdatum, transaktion.amount);
                    else if (Altersrvorsorge(transaktion.tags))
                        nettorenteneinkommen.Add(buchungsdatum, transaktion.amount);
                    else if (EinstiegsgeldHasTags(transaktion.tags))
                        nettovermoegenseinkommenBetrieb.Add(buchungsdatum, transaktion.amount);
                    else if (NettovermoegenseinkommenHasTags(transaktion.tags))
                        nettovermoegenseinkommen.Add(buchungsdatum, transaktion.amount);
                    else if (NettovermoegenseinkommenSonstigeHasTags(transaktion.tags))
                        nettovermoegenseinkommenSonstige.Add(buchungsdatum, transaktion.amount);
                    else if (SonstigeNettoeinkommenHasTags(transaktion.tags))
                        sonstigeNettoeinkommen.Add(buchungsdatum, transaktion.amount);

                }
                else if (transaktion.tags.Contains("spending"))
                {
                    // Spending groups are tested in order and the first hit wins. For example,
                    // spending plus insurance_car goes to Mobilitaet, not Versicherungen. Spending
                    // plus insurance plus insurance_liability matches nothing earlier and goes to
                    // Versicherungen. Savings tags reach AnsparratenAltersvorsorge only if no
                    // earlier group matched, and anything matching no group falls into
                    // SonstigeAusgaben.
                    if (transaktion.tags.Contains("mobility") || transaktion.tags.Contains("taxi") || transaktion.tags.Contains("insurance_car") || transaktion.tags.Contains("car_tax"))
                        ausgaben.Mobilitaet += transaktion.amount;
                    else if (transaktion.tags.Contains("rental") || transaktion.tags.Contains("real_estate"))
                        ausgaben.Wohnen += transaktion.amount;
                    else if (transaktion.tags.Contains("travel") || transaktion.tags.Contains("travel_holiday_package") || transaktion.tags.Contains("insurance_travel"))
                        ausgaben.Urlaub += transaktion.amount;
                    else if (transaktion.tags.Contains("leisure") || transaktion.tags.Contains("cinema"))
                        ausgaben.Hobbys += transaktion.amount;
                    else if (transaktion.tags.Contains("consumer_credit") || transaktion.tags.Contains("credit_rate") || transaktion.tags.Contains("dispo_credit")) //tags spending; consumer_credit (Konsumentenkredit) ; credit_rate
                        ausgaben.DarlehenVerbindlichkeiten += transaktion.amount;
                    else if (transaktion.tags.Contains("insurance_care_long_term") || transaktion.tags.Contains("insurance_care") || transaktion.tags.Contains("insurance_supplementary") || transaktion.tags.Contains("insurance_private_health") || transaktion.tags.Contains("insurance_income_care") || transaktion.tags.Contains("insurance_income_illness") || transaktion.tags.Contains("insurance_statutory_health"))
                        ausgaben.Krankenversicherungskosten += transaktion.amount;
                    else if (IstAnsparung(transaktion))
                        ausgaben.AnsparratenAltersvorsorge += transaktion.amount;
                    else if (transaktion.tags.Contains("child_care") || transaktion.tags.Contains("child_care_launch"))
                        ausgaben.LebenshaltungskostenKinder += transaktion.amount;
                    else if (transaktion.tags.Contains("household"))
                        ausgaben.LebenshaltungskostenSelbst += transaktion.amount;
                    else if (transaktion.tags.Contains("insurance"))
                        ausgaben.Versicherungen += transaktion.amount;
                    else if (transaktion.tags.Contains("energy"))
                        ausgaben.Nebenkosten += transaktion.amount;
                    else if (transaktion.tags.Contains("telecommunication"))
                        ausgaben.Telekommunikation += transaktion.amount;
                    else if (transaktion.tags.Contains("pet"))
                        ausgaben.Haustiere += transaktion.amount;
                    else if (transaktion.tags.Contains("rundfunkbeitrag"))
                        ausgaben.Rundfunk += transaktion.amount;
                    else
                    {
                        // The catch-all for spending that fits none of the tag groups above.
                        ausgaben.SonstigeAusgaben += transaktion.amount;
                    }


                    // After every spending transaction, Rundfunk and Haustiere are moved into
                    // SonstigeAusgaben and Telekommunikation into LebenshaltungskostenSelbst, then
                    // zeroed. Because they are zeroed each time, each amount moves exactly once. A
                    // pet payment of 20 raises Haustiere to 20, then SonstigeAusgaben by 20, and
                    // Haustiere is 0 again, so these three fields are zero when the averages are
                    // built.
                    ausgaben.SonstigeAusgaben += ausgaben.Rundfunk;
                    ausgaben.SonstigeAusgaben += ausgaben.Haustiere;
                    ausgaben.LebenshaltungskostenSelbst += ausgaben.Telekommunikation;
                    ausgaben.Rundfunk = 0;
                    ausgaben.Haustiere = 0;
                    ausgaben.Telekommunikation = 0;
                }

                // This check is outside the income and spending branches. It counts the savings
                // of transactions not tagged "spending"; the spending groups above count their own.
                if (IstAnsparung(transaktion) && !transaktion.tags.Contains("spending"))
                {
                    // An income transaction that also carries a savings tag reaches this line too,
                    // so the same amount can count both as income and as savings.
                    ausgaben.AnsparratenAltersvorsorge += transaktion.amount;
                }
            }

            // Sorting serves only to find the first and last booking; the span between them, not
            // the number of calendar months present, becomes the divisor.
            List<Transaction> sortedTransactions = this._CurrentBankAccountTransactions.OrderBy(k => k.bookingDate).ToList();

            DateTime firstBookingDate = this.unixEpoch.AddSeconds(sortedTransactions.First().bookingDate);
            TimeSpan period = this.unixEpoch.AddSeconds(sortedTransactions.Last().bookingDate) - firstBookingDate;

            // Uses whole days at 30.5 days per month, and Math.Round rounds halves to even. For
            // example, 165 days gives 5.41, which is 5 months. A span of 15 days or fewer rounds
            // to 0 and is raised to 1, so every average divides by at least one month.
            double months = period.Days / 30.5;
            months = Math.Round(months);
            if (months == 0)
                months = 1;

            // Monthly averages are added onto the values already in PSD2Daten, so each mapped
            // account contributes its own average. For example, 600 of Mobilitaet over 5 months
            // adds 120.
            this.psd2Daten.Ausgaben.Mobilitaet += ausgaben.Mobilitaet / months;
            this.psd2Daten.Ausgaben.Wohnen += ausgaben.Wohnen / months;
            this.psd2Daten.Ausgaben.Urlaub += ausgaben.Urlaub / months;
            this.psd2Daten.Ausgaben.AnsparratenAltersvorsorge += ausgaben.AnsparratenAltersvorsorge / months;
            this.psd2Daten.Ausgaben.Hobbys += ausgaben.Hobbys / months;
            this.psd2Daten.Ausgaben.DarlehenVerbindlichkeiten += ausgaben.DarlehenVerbindlichkeiten / months;
            this.psd2Daten.Ausgaben.Krankenversicherungskosten += ausgaben.Krankenversicherungskosten / months;
            this.psd2Daten.Ausgaben.LebenshaltungskostenSelbst += ausgaben.LebenshaltungskostenSelbst / months;
            this.psd2Daten.Ausgaben.LebenshaltungskostenKinder += ausgaben.LebenshaltungskostenKinder / months;
            this.psd2Daten.Ausgaben.Versicherungen += ausgaben.Versicherungen / months;
            this.psd2Daten.Ausgaben.Telekommunikation += ausgaben.Telekommunikation / months;
            this.psd2Daten.Ausgaben.Haustiere += ausgaben.Haustiere / months;
            this.psd2Daten.Ausgaben.Rundfunk += ausgaben.Rundfunk / months;
            this.psd2Daten.Ausgaben.Nebenkosten += ausgaben.Nebenkosten / months;
            this.psd2Daten.Ausgaben.SonstigeAusgaben += ausgaben.SonstigeAusgaben / months;
            this.psd2Daten.Ausgaben.AnsparratenKurzMittelfristig += ausgaben.AnsparratenKurzMittelfristig / months;

            // For Kunde or Partner, einnahmen becomes the person's object itself, and the
            // assignments below overwrite it, so a second account for the same person replaces the
            // first one's incomes. For Beide the fresh object only stages values for halving. Any
            // other value throws, after this call's contracts and expenses are already stored.
            PSD2DatenEinnahmen einnahmen = new PSD2DatenEinnahmen();
            if (kontoinhaber == eKontoinhaber.Kunde)
                einnahmen = this.psd2Daten.EinnahmenPerson1;
            else if (kontoinhaber == eKontoinhaber.Partner)
                einnahmen = this.psd2Daten.EinnahmenPerson2;
            else if (kontoinhaber != eKontoinhaber.Beide)
                throw new ArgumentException("Kontoinhaber muss Kunde, Partner oder Beide sein");


            // Every category is assigned, even one with no transactions, using whatever
            // GetMonthlyMedianusValue returns for its accumulator.
            einnahmen.Nettoerwerbseinkommen = nettoerwerbseinkommen.GetMonthlyMedianusValue();
            einnahmen.NettoeinkommenVermietungVerpachtung = nettoeinkommenVermietungVerpachtung.GetMonthlyMedianusValue();
            einnahmen.Nettovermoegenseinkommen = nettovermoegenseinkommen.GetMonthlyMedianusValue();
            einnahmen.NettovermoegenseinkommenBetrieb = nettovermoegenseinkommenBetrieb.GetMonthlyMedianusValue();
            einnahmen.NettovermoegenseinkommenSonstige = nettovermoegenseinkommenSonstige.GetMonthlyMedianusValue();
            einnahmen.SonstigeNettoeinkommen = sonstigeNettoeinkommen.GetMonthlyMedianusValue();
            einnahmen.Nettorenteneinkommen = nettorenteneinkommen.GetMonthlyMedianusValue();

            // Joint account: each income value is halved and added to both persons, so 3000 adds
            // 1500 to each. Unlike the single-owner case, this adds rather than overwrites.
            if (kontoinhaber == eKontoinhaber.Beide)
            {
                foreach (PSD2DatenEinnahmen item in new List<PSD2DatenEinnahmen>() { this.psd2Daten.EinnahmenPerson1, this.psd2Daten.EinnahmenPerson2 })
                {
                    item.Nettoerwerbseinkommen += einnahmen.Nettoerwerbseinkommen / 2;
                    item.NettoeinkommenVermietungVerpachtung += einnahmen.NettoeinkommenVermietungVerpachtung / 2;
                    item.Nettovermoegenseinkommen += einnahmen.Nettovermoegenseinkommen / 2;
                    item.NettovermoegenseinkommenBetrieb += einnahmen.NettovermoegenseinkommenBetrieb / 2;
                    item.NettovermoegenseinkommenSonstige += einnahmen.NettovermoegenseinkommenSonstige / 2;
                    item.SonstigeNettoeinkommen += einnahmen.SonstigeNettoeinkommen / 2;
                    item.Nettorenteneinkommen += einnahmen.Nettorenteneinkommen / 2;
                }
            }
        }

        /// <summary>
        /// Rundet die Einnahmen- und Ausgabenwerte
        /// </summary>
        public void RoundEinnahmenAusgaben()
        {
            // Rounds in place through RoundValue: the sixteen expense fields and seven income
            // fields per person, but not the contracts' Beitrag. It should follow the last
            // MapTransactions call, because later mapping adds onto the rounded figures.
            this.psd2Daten.Ausgaben.Mobilitaet = this.RoundValue(this.psd2Daten.Ausgaben.Mobilitaet);
            this.psd2Daten.Ausgaben.Wohnen = this.RoundValue(this.psd2Daten.Ausgaben.Wohnen);
            this.psd2Daten.Ausgaben.Urlaub = this.RoundValue(this.psd2Daten.Ausgaben.Urlaub);
            this.psd2Daten.Ausgaben.AnsparratenAltersvorsorge = this.RoundValue(this.psd2Daten.Ausgaben.AnsparratenAltersvorsorge);
            this.psd2Daten.Ausgaben.Hobbys = this.RoundValue(this.psd2Daten.Ausgaben.Hobbys);
            this.psd2Daten.Ausgaben.DarlehenVerbindlichkeiten = this.RoundValue(this.psd2Daten.Ausgaben.DarlehenVerbindlichkeiten);
            this.psd2Daten.Ausgaben.Krankenversicherungskosten = this.RoundValue(this.psd2Daten.Ausgaben.Krankenversicherungskosten);
            this.psd2Daten.Ausgaben.LebenshaltungskostenSelbst = this.RoundValue(this.psd2Daten.Ausgaben.LebenshaltungskostenSelbst);
            this.psd2Daten.Ausgaben.LebenshaltungskostenKinder = this.RoundValue(this.psd2Daten.Ausgaben.LebenshaltungskostenKinder);
            this.psd2Daten.Ausgaben.Versicherungen = this.RoundValue(this.psd2Daten.Ausgaben.Versicherungen);
            this.psd2Daten.Ausgaben.Telekommunikation = this.RoundValue(this.psd2Daten.Ausgaben.Telekommunikation);
            this.psd2Daten.Ausgaben.Haustiere = this.RoundValue(this.psd2Daten.Ausgaben.Haustiere);
            this.psd2Daten.Ausgaben.Rundfunk = this.RoundValue(this.psd2Daten.Ausgaben.Rundfunk);
            this.psd2Daten.Ausgaben.Nebenkosten = this.RoundValue(this.psd2Daten.Ausgaben.Nebenkosten);
            this.psd2Daten.Ausgaben.SonstigeAusgaben = this.RoundValue(this.psd2Daten.Ausgaben.SonstigeAusgaben);
            this.psd2Daten.Ausgaben.AnsparratenKurzMittelfristig = this.RoundValue(this.psd2Daten.Ausgaben.AnsparratenKurzMittelfristig);

            this.psd2Daten.EinnahmenPerson1.Nettoerwerbseinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson1.Nettoerwerbseinkommen);
            this.psd2Daten.EinnahmenPerson1.NettoeinkommenVermietungVerpachtung = this.RoundValue(this.psd2Daten.EinnahmenPerson1.NettoeinkommenVermietungVerpachtung);
            this.psd2Daten.EinnahmenPerson1.Nettovermoegenseinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson1.Nettovermoegenseinkommen);
            this.psd2Daten.EinnahmenPerson1.NettovermoegenseinkommenBetrieb = this.RoundValue(this.psd2Daten.EinnahmenPerson1.NettovermoegenseinkommenBetrieb);
            this.psd2Daten.EinnahmenPerson1.NettovermoegenseinkommenSonstige = this.RoundValue(this.psd2Daten.EinnahmenPerson1.NettovermoegenseinkommenSonstige);
            this.psd2Daten.EinnahmenPerson1.SonstigeNettoeinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson1.SonstigeNettoeinkommen);
            this.psd2Daten.EinnahmenPerson1.Nettorenteneinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson1.Nettorenteneinkommen);

            this.psd2Daten.EinnahmenPerson2.Nettoerwerbseinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson2.Nettoerwerbseinkommen);
            this.psd2Daten.EinnahmenPerson2.NettoeinkommenVermietungVerpachtung = this.RoundValue(this.psd2Daten.EinnahmenPerson2.NettoeinkommenVermietungVerpachtung);
            this.psd2Daten.EinnahmenPerson2.Nettovermoegenseinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson2.Nettovermoegenseinkommen);
            this.psd2Daten.EinnahmenPerson2.NettovermoegenseinkommenBetrieb = this.RoundValue(this.psd2Daten.EinnahmenPerson2.NettovermoegenseinkommenBetrieb);
            this.psd2Daten.EinnahmenPerson2.NettovermoegenseinkommenSonstige = this.RoundValue(this.psd2Daten.EinnahmenPerson2.NettovermoegenseinkommenSonstige);
            this.psd2Daten.EinnahmenPerson2.SonstigeNettoeinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson2.SonstigeNettoeinkommen);
            this.psd2Daten.EinnahmenPerson2.Nettorenteneinkommen = this.RoundValue(this.psd2Daten.EinnahmenPerson2.Nettorenteneinkommen);
        }

        private double RoundValue(double val)
        {
            // The value 0 stays 0, and any other value below 1, negatives included, becomes 1.
            // From 1 up to below 5 the value goes to the nearest whole number, with halves to
            // even, so 2.5 becomes 2 and 4.6 becomes 5.
            if (val == 0)
                return 0;
            else if (val < 1)
                return 1;
            else if (val < 5)
                return Math.Round(val, 0);

            // Rounds to the nearest multiple of 5, with halves to even: 47.4 gives 9.48, then 9,
            // then 45. By the same steps 47.5 gives 50 and 12.5 gives 10.
            return Math.Round(val / 5) * 5;
        }
    }
}

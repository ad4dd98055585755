/*
 * Stores single parsed values into the data model of a case, either directly below m_Daten.Fall or
 * through small nested setter objects that each hold one target reference. Each method takes one
 * value, and strings that name an option pass through a converter class before they are stored.
 * Most numbers, flags, dates and free text are stored as they come, though a few integers become
 * Alter values or enum choices. The nested setters keep no state beyond their public fields, with
 * AusgabeSetter's notiz as the one accumulator, so those fields must be assigned before any of
 * their methods runs. Nothing here checks ranges, and a null anywhere on a write path throws a
 * NullReferenceException.
 */
using System;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Allgemein;

public sealed partial class XmlAltfallParser : ViewModelBase
{
    /// <summary>
    /// Begins the Schichtenvergleich setters, one per field of each product block (BasisRente,
    /// Direktversicherung, InvestmentAuszahlplan, Leibrente, RiesterRente, Systemvergleich,
    /// UKasse). Each writes only its own field, so a block's two rates and, where present, its
    /// Aktiv flag are independent and can arrive in any order. Every object on the path
    /// m_Daten.Fall.SchichtenvergleichEingaben.&lt;block&gt; has to exist beforehand.
    /// </summary>
    private void SetBasisRenteRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.BasisRente.RenditeAnsparphase = wert;
    }

    private void SetBasisRenteRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.BasisRente.RenditeEntnahmephase = wert;
    }

    /// <summary>
    /// Setting Aktiv to false only changes the flag; the rates already stored in the
    /// Direktversicherung block are left as they are.
    /// </summary>
    private void SetDirektversicherungAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Direktversicherung.Aktiv = wert;
    }

    private void SetDirektversicherungRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Direktversicherung.RenditeAnsparphase = wert;
    }

    private void SetDirektversicherungRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Direktversicherung.RenditeEntnahmephase = wert;
    }

    private void SetInvestmentAuszahlplanAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.Aktiv = wert;
    }

    private void SetInvestmentAuszahlplanRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.RenditeAnsparphase = wert;
    }

    private void SetInvestmentAuszahlplanRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan.RenditeEntnahmephase = wert;
    }

    private void SetLeibrenteAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Leibrente.Aktiv = wert;
    }

    private void SetLeibrenteRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Leibrente.RenditeAnsparphase = wert;
    }

    private void SetLeibrenteRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Leibrente.RenditeEntnahmephase = wert;
    }

    private void SetRiesterRenteAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.RiesterRente.Aktiv = wert;
    }

    private void SetRiesterRenteRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.RiesterRente.RenditeAnsparphase = wert;
    }

    private void SetRiesterRenteRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.RiesterRente.RenditeEntnahmephase = wert;
    }

    private void SetSystemvergleichAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Systemvergleich.Aktiv = wert;
    }

    private void SetSystemvergleichRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Systemvergleich.RenditeAnsparphase = wert;
    }

    private void SetSystemvergleichRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.Systemvergleich.RenditeEntnahmephase = wert;
    }

    private void SetUKasseAktiv(bool wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.UKasse.Aktiv = wert;
    }

    private void SetUKasseRenditeAnsparphase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.UKasse.RenditeAnsparphase = wert;
    }

    private void SetUKasseRenditeEntnahmephase(double wert)
    {
        m_Daten.Fall.SchichtenvergleichEingaben.UKasse.RenditeEntnahmephase = wert;
    }

    /// <summary>
    /// Writes the customer's salary growth rate; the spouse's counterpart below uses the same field
    /// name under Ehepartner.
    /// </summary>
    private void SetDynamikKunde(double wert)
    {
        m_Daten.Fall.Kunde.Gehaltsangaben.Dynamik = wert;
    }

    /// <summary>
    /// Writes through m_Daten.Fall.Ehepartner, so the spouse object must exist when this runs.
    /// </summary>
    private void SetDynamikPartner(double wert)
    {
        m_Daten.Fall.Ehepartner.Gehaltsangaben.Dynamik = wert;
    }

    /// <summary>
    /// These case-wide growth rates (assessment ceiling, private health insurance, pension value)
    /// are stored on m_Daten.Fall itself, not per person.
    /// </summary>
    private void SetBBGSteigerung(double wert)
    {
        m_Daten.Fall.BBGSteigerung = wert;
    }

    private void SetPKVSteigerung(double wert)
    {
        m_Daten.Fall.PKV_Steigerung = wert;
    }

    private void SetRentenwertSteigerung(double wert)
    {
        m_Daten.Fall.Rentenwert_Steigerung = wert;
    }

    /// <summary>
    /// Sets the tax flag and then forces the Steuerart of all four tax blocks (Zielsparrate,
    /// Zieleinmalanlage, Einmalanlage, Auszahlungsphase) to match it: true gives Abgeltungssteuer
    /// everywhere, false gives Keine everywhere. Any Steuerart stored earlier for these blocks is
    /// overwritten, so only values written after this call survive.
    /// </summary>
    private void SetSteuernBeruecksichtigenMitSteuerart(bool wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen = wert;

        if (wert)
        {
            m_Daten.Fall.EingabenRuhestandsplanung.SteuernZielsparrate.Steuerart = eSteuerart.Abgeltungssteuer;
            m_Daten.Fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage.Steuerart = eSteuerart.Abgeltungssteuer;
            m_Daten.Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Steuerart = eSteuerart.Abgeltungssteuer;
            m_Daten.Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Steuerart = eSteuerart.Abgeltungssteuer;
            // Returning here keeps the true branch from falling through to the assignments of
            // Keine below.
            return;
        }

        // Reached only for false; the four blocks end with eSteuerart.Keine, matching the flag
        // that was already set to false above.
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZielsparrate.Steuerart = eSteuerart.Keine;
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage.Steuerart = eSteuerart.Keine;
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Steuerart = eSteuerart.Keine;
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Steuerart = eSteuerart.Keine;
    }

    /// <summary>
    /// Sets only the flag and leaves every Steuerart untouched, so the flag and the four blocks can
    /// disagree, e.g. flag true while Steuerart is still Keine. Use the MitSteuerart variant when
    /// both must change together.
    /// </summary>
    private void SetSteuernBeruecksichtigen(bool wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernBeruecksichtigen = wert;
    }

    /// <summary>
    /// The following methods set Sparerpauschbetrag and SteuerpflichtigerAnteil in pairs per tax
    /// block under EingabenRuhestandsplanung, each touching one field; the Auszahlungsphase block
    /// is given only its Sparerpauschbetrag here.
    /// </summary>
    private void SetSparerpauschbetragZielsparrate(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZielsparrate.Sparerpauschbetrag = wert;
    }

    private void SetSteueranteilZielsparrate(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZielsparrate.SteuerpflichtigerAnteil = wert;
    }

    private void SetSparerpauschbetragZieleinmalanlage(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage.Sparerpauschbetrag = wert;
    }

    private void SetSteueranteilZieleinmalanlage(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernZieleinmalanlage.SteuerpflichtigerAnteil = wert;
    }

    private void SetSparerpauschbetragEinmalanlage(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.Sparerpauschbetrag = wert;
    }

    private void SetSteueranteilEinmalanlage(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernEinmalanlage.SteuerpflichtigerAnteil = wert;
    }

    private void SetSparerpauschbetragAuszahlungsphase(double wert)
    {
        m_Daten.Fall.EingabenRuhestandsplanung.SteuernAuszahlungsphase.Sparerpauschbetrag = wert;
    }

    /// <summary>
    /// Bundles the writes for survivor provision. parser is needed only by SetNotizenWitwenrente,
    /// and every other method goes through rentenangaben, so both fields must be set before the
    /// methods that use them run.
    /// </summary>
    private sealed class HinterbliebenenSetter
    {
        public XmlAltfallParser parser;
        /// <summary>
        /// Target for age at death, desired provision, annuitisation rate and obligations; which
        /// person's data changes depends solely on the instance assigned here.
        /// </summary>
        public Rentenangaben rentenangaben;

        /// <summary>
        /// Always writes to m_Daten.Fall.Kunde, whichever Rentenangaben instance this setter was given.
        /// </summary>
        internal void SetNotizenWitwenrente(string wert)
        {
            parser.m_Daten.Fall.Kunde.SVAngaben.Notizen_Witwenrente = wert;
        }

        internal void SetAlterBeiTod(Alter wert)
        {
            // The Alter value is stored as given, with no conversion.
            rentenangaben.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod = wert;
        }

        internal void SetGewuenschteVersorgung(double wert)
        {
            rentenangaben.gewuenschte_Hinterbliebenenversorgung = wert;
        }

        internal void SetVerrentungsrendite(double wert)
        {
            rentenangaben.HinterbliebenenversorgungVerrentungsrendite = wert;
        }

        internal void SetVerpflichtungen(double wert)
        {
            rentenangaben.HinterbliebenenversorgungVerpflichtungen = wert;
        }
    }

    /// <summary>
    /// Writes one BasisRenteEingaben instance held in eingaben. Option values arrive as text and
    /// are mapped by OptionSteuervorteilConverter, RürupOptionConverter and VorgabeZVEConverter,
    /// while amounts, rates and the von year are stored unchanged.
    /// </summary>
    private sealed class BasisRenteSetter
    {
        public BasisRenteEingaben eingaben;

        internal void SetVon(int wert)
        {
            eingaben.von = wert;
        }

        internal void SetVorgabeAEG(string wert)
        {
            // Uses the same converter as SetVorgabeBEG below; the two methods differ only in which
            // field receives the result.
            eingaben.VorgabeAEG = OptionSteuervorteilConverter.Convert(wert);
        }

        internal void SetVorgabeBEG(string wert)
        {
            eingaben.VorgabeBEG = OptionSteuervorteilConverter.Convert(wert);
        }

        internal void SetBeitragsOption(string wert)
        {
            eingaben.BeitragsOption = RürupOptionConverter.Convert(wert);
        }

        internal void SetBeitrag(double wert)
        {
            eingaben.Beitrag = wert;
        }

        internal void SetDynamik(double wert)
        {
            eingaben.Dynamik = wert;
        }

        internal void SetRenditeAnsparphase(double wert)
        {
            eingaben.RenditeAnsparphase = wert;
        }

        internal void SetRenditeAuszahlungsphase(double wert)
        {
            eingaben.RenditeAuszahlungsphase = wert;
        }

        internal void SetVorgabeZVE(string wert)
        {
            eingaben.VorgabeZVE = VorgabeZVEConverter.Convert(wert);
        }

        internal void SetZuVersteuerndesEinkommen(double wert)
        {
            // The model field is spelled zuVersteuerendesEinkommen, which matters when searching
            // for its uses.
            eingaben.zuVersteuerendesEinkommen = wert;
        }
    }

    /// <summary>
    /// Fills one SparzielfinanzierungEingaben instance, including two parallel tax blocks,
    /// SteuerangabenAnsparphase and SteuerangabenAuszahlungsphase, whose setters match field for
    /// field. Three methods with a trailing 2 write the very same field as their unsuffixed
    /// partners (RenditeAuszahlungsphase, RenditeAnsparphase, DauerBisAuzahlungsbeginn_Jahre), so
    /// when both are called the later call decides the stored value.
    /// </summary>
    private sealed class SparzielfinanzierungSetter
    {
        public SparzielfinanzierungEingaben eingaben;

        internal void SetFinanzierungsart(string wert)
        {
            eingaben.Finanzierungsart = SparzielfinanzierungConverter.Convert(wert);
        }

        internal void SetDauerBisAuszahlungsbeginn(int wert)
        {
            eingaben.DauerBisAuzahlungsbeginn_Jahre = wert;
        }

        internal void SetGewuenschteAuszahlungsdauer(int wert)
        {
            eingaben.GewuenschteAuszahlungsdauer_Jahre = wert;
        }

        internal void SetGewuenschteRateMtl(double wert)
        {
            eingaben.GewuenschteRateMtl = wert;
        }

        internal void SetEinmalauszahlung(double wert)
        {
            eingaben.Einmalauszahlung = wert;
        }

        internal void SetVerbleibendesKapital(double wert)
        {
            eingaben.VerbleibendesKapital = wert;
        }

        internal void SetRenditeAnsparphase(double wert)
        {
            eingaben.RenditeAnsparphase = wert;
        }

        internal void SetRenditeAuszahlungsphase(double wert)
        {
            eingaben.RenditeAuszahlungsphase = wert;
        }

        internal void SetAuszahlungsphaseSteueranteil(double wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.Steueranteil = wert;
        }

        internal void SetAuszahlungsphaseSteuerbelastung(double wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.Steuerbelastung = wert;
        }

        internal void SetAuszahlungsphaseSparerfreibetrag(double wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.Sparerfreibetrag = wert;
        }

        internal void SetAuszahlungsphaseSteuern(string wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.Steuern = SteuerartConverter.Convert(wert);
        }

        /// <summary>
        /// Wraps the integer in a new Alter through its one-argument constructor;
        /// FinanzierungSetter instead builds an Alter from separate year and month parts.
        /// </summary>
        internal void SetAuszahlungsphaseAlterBeiRentenbeginn(int wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.AlterBeiRentenbeginn = new Alter(wert);
        }

        internal void SetAuszahlungsphaseBundesland(string wert)
        {
            eingaben.SteuerangabenAuszahlungsphase.Bundesland = BundeslandConverter.Convert(wert);
        }

        internal void SetAuszahlungsphaseKirchensteuerpflichtig(string wert)
        {
            // Text becomes a bool through JaNeinConverter.ConvertToBool; the Ansparphase setter
            // further down uses the same conversion.
            eingaben.SteuerangabenAuszahlungsphase.Kirchensteuerpflichtig = JaNeinConverter.ConvertToBool(wert);
        }

        internal void SetRenditeAuszahlungsphase2(double wert)
        {
            // Same target as SetRenditeAuszahlungsphase: calling that with 3.0 and then this with
            // 2.5 leaves 2.5 stored.
            eingaben.RenditeAuszahlungsphase = wert;
        }

        internal void SetAnsparphaseSteueranteil(double wert)
        {
            eingaben.SteuerangabenAnsparphase.Steueranteil = wert;
        }

        internal void SetAnsparphaseSteuerbelastung(double wert)
        {
            eingaben.SteuerangabenAnsparphase.Steuerbelastung = wert;
        }

        internal void SetAnsparphaseSparerfreibetrag(double wert)
        {
            eingaben.SteuerangabenAnsparphase.Sparerfreibetrag = wert;
        }

        internal void SetAnsparphaseSteuern(string wert)
        {
            eingaben.SteuerangabenAnsparphase.Steuern = SteuerartConverter.Convert(wert);
        }

        internal void SetAnsparphaseAlterBeiRentenbeginn(int wert)
        {
            eingaben.SteuerangabenAnsparphase.AlterBeiRentenbeginn = new Alter(wert);
        }

        internal void SetAnsparphaseBundesland(string wert)
        {
            eingaben.SteuerangabenAnsparphase.Bundesland = BundeslandConverter.Convert(wert);
        }

        internal void SetAnsparphaseKirchensteuerpflichtig(string wert)
        {
            eingaben.SteuerangabenAnsparphase.Kirchensteuerpflichtig = JaNeinConverter.ConvertToBool(wert);
        }

        internal void SetRenditeAnsparphase2(double wert)
        {
            // Same target as SetRenditeAnsparphase, so the later of the two calls wins.
            eingaben.RenditeAnsparphase = wert;
        }

        internal void SetInflationsrate(double wert)
        {
            eingaben.Inflationsrate = wert;
        }

        internal void SetDynamikErhoehung(double wert)
        {
            eingaben.DynamikErhoehung = wert;
        }

        internal void SetDynamikAnzahlJahre(int wert)
        {
            eingaben.DynamikAnzahlJahre = wert;
        }

        internal void SetDauerBisAuszahlungsbeginn2(int wert)
        {
            // Same target as SetDauerBisAuszahlungsbeginn: 10 followed by 12 leaves 12 stored.
            eingaben.DauerBisAuzahlungsbeginn_Jahre = wert;
        }

        internal void SetNotizen(string wert)
        {
            eingaben.Notizen = wert;
        }
    }

    /// <summary>
    /// Writes to the Multitool object in rechner; the count and calculation type arrive as text and
    /// are converted, the notes are stored as given.
    /// </summary>
    private sealed class MultitoolSetter
    {
        public Multitool rechner;

        internal void SetNotizen(string wert)
        {
            rechner.Notizen = wert;
        }

        internal void SetAnzahlBerechnungen(string wert)
        {
            rechner.AnzahlBerechnungen = AnzahlConverter.Convert(wert);
        }

        internal void SetBerechnungsTyp(string wert)
        {
            rechner.BerechnungsTyp = BerechnungsTypMultitoolConverter.Convert(wert);
        }
    }

    /// <summary>
    /// Sets the inputs of a BevoelkerungspyramideEingaben instance. Only Variante is converted from
    /// text; Jahr, the display flag and the two AlterGruppe values are stored unchanged, with no
    /// check on how the two AlterGruppe values relate.
    /// </summary>
    private sealed class BevoelkerungspyramideSetter
    {
        public BevoelkerungspyramideEingaben eingabe;

        internal void SetVariante(string wert)
        {
            eingabe.Variante = VarianteConverter.Convert(wert);
        }

        internal void SetJahr(int wert)
        {
            eingabe.Jahr = wert;
        }

        internal void SetUeberschussAnzeigen(bool wert)
        {
            eingabe.UeberschussAnzeigen = wert;
        }

        internal void SetAlterGruppe1(int wert)
        {
            eingabe.AlterGruppe1 = wert;
        }

        internal void SetAlterGruppe2(int wert)
        {
            eingabe.AlterGruppe2 = wert;
        }
    }

    /// <summary>
    /// Stores the date range of a DaxChartEingaben instance; von and bis are set independently, and
    /// nothing here checks that von precedes bis.
    /// </summary>
    private sealed class DaxChartSetter
    {
        public DaxChartEingaben eingabe;

        internal void SetVon(DateTime wert)
        {
            eingabe.von = wert;
        }

        internal void SetBis(DateTime wert)
        {
            eingabe.bis = wert;
        }
    }

    /// <summary>
    /// Sets the Kurs values for February to May, the Verkauf value and the chosen mode of a
    /// CostAverageEingaben instance, storing numbers unchanged.
    /// </summary>
    private sealed class CostAverageSetter
    {
        public CostAverageEingaben eingaben;

        internal void SetKursFebruar(double wert)
        {
            eingaben.KursFebruar = wert;
        }

        internal void SetKursMaerz(double wert)
        {
            eingaben.KursMaerz = wert;
        }

        internal void SetKursApril(double wert)
        {
            eingaben.KursApril = wert;
        }

        internal void SetKursMai(double wert)
        {
            eingaben.KursMai = wert;
        }

        internal void SetVerkauf(double wert)
        {
            eingaben.Verkauf = wert;
        }

        /// <summary>
        /// Maps the integer code to the mode: exactly 1 selects investiertEinmalig, and every other
        /// value, such as 0, 2 or -1, selects kauftMonatlich, so an unknown code falls back to
        /// monthly buying without an error.
        /// </summary>
        internal void SetAuswahl(int wert)
        {
            if (wert == 1)
            {
                eingaben.SelectedAuswahl = eCostAverageAuswahl.investiertEinmalig;
                // The return keeps the fallback assignment below from overwriting the choice made
                // for 1.
                return;
            }

            eingaben.SelectedAuswahl = eCostAverageAuswahl.kauftMonatlich;
        }
    }

    /// <summary>
    /// Collects one expense. Amount, assignment and description go straight into ausgabe, while
    /// note fragments only accumulate in notiz. AddNotiz never touches ausgabe.
    /// </summary>
    private sealed class AusgabeSetter
    {
        public Ausgabe ausgabe;
        /// <summary>
        /// Has no initializer, so it stays null until the first AddNotiz call; reading it before
        /// any fragment arrives yields null rather than an empty string.
        /// </summary>
        public string notiz;

        internal void SetBetrag(double wert)
        {
            // Requires ausgabe.Zahlungsstrom to be non-null; only its Betrag is replaced.
            ausgabe.Zahlungsstrom.Betrag = wert;
        }

        internal void SetZuordnung(string wert)
        {
            ausgabe.Zuordnung = ZuordnungsConverter.Convert(wert);
        }

        internal void SetBeschreibung(string wert)
        {
            ausgabe.Beschreibung = wert;
        }

        /// <summary>
        /// Fragments are joined with no separator, so "ab" followed by "cd" gives "abcd". While notiz
        /// is still null, C# string concatenation treats it as empty, so the first call simply
        /// stores wert.
        /// </summary>
        internal void AddNotiz(string wert)
        {
            notiz += wert;
        }
    }

    /// <summary>
    /// Fills an AGStEingaben instance. Two text options are converted, general figures such as
    /// income, tax burden and fund-switch settings are stored directly, and most cost, return and
    /// savings values come in pairs that write the same-named field of either the Fondsanlage or
    /// the Fondspolice sub-object. AbschlussKosten and DauerAbschlussKosten exist only for
    /// Fondspolice.
    /// </summary>
    private sealed class AGStSetter
    {
        public AGStEingaben eingaben;

        internal void SetVergleichNach(string wert)
        {
            eingaben.VergleichNach = AGStBerechnungNachConverter.Convert(wert);
        }

        internal void SetSteuerbelastungNach(string wert)
        {
            eingaben.SteuerbelastungNach = AGStSteuerbelastungNachConverter.Convert(wert);
        }

        internal void SetFondsWechselIntervall(int wert)
        {
            eingaben.FondsWechsel_Intervall = wert;
        }

        internal void SetFondsWechselAnteil(double wert)
        {
            // The model field is spelled FondsWecheslAnteil, while the setter name uses the
            // regular spelling.
            eingaben.FondsWecheslAnteil = wert;
        }

        internal void SetAnlageBisAlter(int wert)
        {
            eingaben.Anlage_bis_Alter = wert;
        }

        internal void SetJahreseinkommen(double wert)
        {
            eingaben.Jahreseinkommen = wert;
        }

        internal void SetSteuerbelastung(double wert)
        {
            eingaben.Steuerbelastung = wert;
        }

        internal void SetSteuerpflichtigerAnteil(double wert)
        {
            eingaben.steuerpflichtigerAnteil = wert;
        }

        internal void SetSparerfreibetrag(double wert)
        {
            eingaben.Sparerfreibetrag = wert;
        }

        /// <summary>
        /// Both Fondspolice and Fondsanlage must already exist on eingaben; if one member of a pair
        /// is never called, that side keeps its previous value.
        /// </summary>
        internal void SetFondspoliceAbschlussKosten(double wert)
        {
            eingaben.Fondspolice.AbschlussKosten = wert;
        }

        internal void SetFondspoliceDauerAbschlussKosten(int wert)
        {
            eingaben.Fondspolice.DauerAbschlussKosten = wert;
        }

        internal void SetFondsanlageAusgabekosten(double wert)
        {
            eingaben.Fondsanlage.Ausgabekosten = wert;
        }

        internal void SetFondspoliceAusgabekosten(double wert)
        {
            eingaben.Fondspolice.Ausgabekosten = wert;
        }

        internal void SetFondsanlageVerwaltungskosten(double wert)
        {
            eingaben.Fondsanlage.Verwaltungskosten = wert;
        }

        internal void SetFondspoliceVerwaltungskosten(double wert)
        {
            eingaben.Fondspolice.Verwaltungskosten = wert;
        }

        internal void SetFondsanlageFixKosten(double wert)
        {
            eingaben.Fondsanlage.FixKosten = wert;
        }

        internal void SetFondspoliceFixKosten(double wert)
        {
            eingaben.Fondspolice.FixKosten = wert;
        }

        internal void SetFondsanlageEinmalanlage(double wert)
        {
            eingaben.Fondsanlage.Einmalanlage = wert;
        }

        internal void SetFondspoliceEinmalanlage(double wert)
        {
            eingaben.Fondspolice.Einmalanlage = wert;
        }

        internal void SetFondsanlageRendite(double wert)
        {
            eingaben.Fondsanlage.Rendite = wert;
        }

        internal void SetFondspoliceRendite(double wert)
        {
            eingaben.Fondspolice.Rendite = wert;
        }

        internal void SetFondsanlageSparrate(double wert)
        {
            eingaben.Fondsanlage.Sparrate = wert;
        }

        internal void SetFondspoliceSparrate(double wert)
        {
            eingaben.Fondspolice.Sparrate = wert;
        }

        internal void SetNotizen(string wert)
        {
            eingaben.Notizen = wert;
        }
    }

    /// <summary>
    /// Writes personal data of one Erwachsener. Name parts and birth date go onto the person, while
    /// postal code and town go through Kontaktdaten.Anschrift, which must already exist.
    /// </summary>
    private sealed class KundendatenSetter
    {
        public Erwachsener kunde;

        internal void SetGeburtsdatum(DateTime wert)
        {
            kunde.Geburtsdatum = wert;
        }

        internal void SetVorname(string wert)
        {
            kunde.Vorname = wert;
        }

        internal void SetTitel(string wert)
        {
            kunde.Titel = wert;
        }

        internal void SetNachname(string wert)
        {
            kunde.Nachname = wert;
        }

        internal void SetPLZ(string wert)
        {
            // PLZ is kept as a string, so leading zeros in a postal code survive.
            kunde.Kontaktdaten.Anschrift.PLZ = wert;
        }

        internal void SetOrt(string wert)
        {
            kunde.Kontaktdaten.Anschrift.Ort = wert;
        }
    }

    /// <summary>
    /// Fills the three parallel calculations Berechnung1, Berechnung2 and Berechnung3 of one
    /// Renditerechner. Each block gets the same seventeen setters, and only the trailing digit of a
    /// method name selects the block. Durations are split into separate Jahre and Monate writes,
    /// tax type and payment frequency are converted from text, and everything else is stored
    /// unchanged.
    /// </summary>
    private sealed class RenditeSetter
    {
        public Finanzplaner.Rechner.Renditerechner.Renditerechner rechner;

        internal void SetEinmalanlageBrutto1(double wert)
        {
            rechner.Berechnung1.EinmalanlageBrutto = wert;
        }

        internal void SetAusgabekostenEinmal1(double wert)
        {
            rechner.Berechnung1.AusgabekostenEinmal = wert;
        }

        internal void SetSparrateBrutto1(double wert)
        {
            // The model field is spelled SparrrateBrutto with three r; the same spelling recurs in
            // the other two blocks.
            rechner.Berechnung1.SparrrateBrutto = wert;
        }

        internal void SetAusgabekostenSpar1(double wert)
        {
            rechner.Berechnung1.AusgabekostenSpar = wert;
        }

        internal void SetDynamik1(double wert)
        {
            rechner.Berechnung1.Dynamik = wert;
        }

        internal void SetDynamikJahre1(int wert)
        {
            rechner.Berechnung1.DynamikJahre = wert;
        }

        /// <summary>
        /// Years and months are written separately and not normalised, so a Monate value of 14
        /// stays 14 rather than becoming one year and two months; SetDauerDerSollzinsbindung, by
        /// contrast, splits a month count itself.
        /// </summary>
        internal void SetEinzahlungsdauerJahre1(int wert)
        {
            rechner.Berechnung1.Einzahlungsdauer.Jahre = wert;
        }

        internal void SetEinzahlungsdauerMonate1(int wert)
        {
            rechner.Berechnung1.Einzahlungsdauer.Monate = wert;
        }

        internal void SetAnlagedauerJahre1(int wert)
        {
            rechner.Berechnung1.Anlagedauer.Jahre = wert;
        }

        internal void SetAnlagedauerMonate1(int wert)
        {
            rechner.Berechnung1.Anlagedauer.Monate = wert;
        }

        internal void SetErwarteteAuszahlungVorSteuern1(double wert)
        {
            rechner.Berechnung1.ErwarteteAuszahlungVorSteuern = wert;
        }

        internal void SetSteuern1(string wert)
        {
            // SteuerartConverter turns the text into the tax type, the same converter the
            // Sparzielfinanzierung setters use.
            rechner.Berechnung1.SteuerEingaben.Steuern = SteuerartConverter.Convert(wert);
        }

        internal void SetSteueranteil1(double wert)
        {
            rechner.Berechnung1.SteuerEingaben.Steueranteil = wert;
        }

        internal void SetSteuerbelastung1(double wert)
        {
            rechner.Berechnung1.SteuerEingaben.Steuerbelastung = wert;
        }

        internal void SetSparerfreibetrag1(double wert)
        {
            rechner.Berechnung1.SteuerEingaben.Sparerfreibetrag = wert;
        }

        internal void SetInflationsrate1(double wert)
        {
            rechner.Berechnung1.Inflationsrate = wert;
        }

        internal void SetZahlungenPa1(string wert)
        {
            // ZahlungsweiseConverter maps the frequency text; FinanzierungSetter and
            // SondertilgungSetter use it as well.
            rechner.Berechnung1.Zahlungen_pa = ZahlungsweiseConverter.Convert(wert);
        }

        /// <summary>
        /// Start of the Berechnung2 block, mirroring Berechnung1 field for field.
        /// </summary>
        internal void SetEinmalanlageBrutto2(double wert)
        {
            rechner.Berechnung2.EinmalanlageBrutto = wert;
        }

        internal void SetAusgabekostenEinmal2(double wert)
        {
            rechner.Berechnung2.AusgabekostenEinmal = wert;
        }

        internal void SetSparrateBrutto2(double wert)
        {
            rechner.Berechnung2.SparrrateBrutto = wert;
        }

        internal void SetAusgabekostenSpar2(double wert)
        {
            rechner.Berechnung2.AusgabekostenSpar = wert;
        }

        internal void SetDynamik2(double wert)
        {
            rechner.Berechnung2.Dynamik = wert;
        }

        internal void SetDynamikJahre2(int wert)
        {
            rechner.Berechnung2.DynamikJahre = wert;
        }

        internal void SetEinzahlungsdauerJahre2(int wert)
        {
            rechner.Berechnung2.Einzahlungsdauer.Jahre = wert;
        }

        internal void SetEinzahlungsdauerMonate2(int wert)
        {
            rechner.Berechnung2.Einzahlungsdauer.Monate = wert;
        }

        internal void SetAnlagedauerJahre2(int wert)
        {
            rechner.Berechnung2.Anlagedauer.Jahre = wert;
        }

        internal void SetAnlagedauerMonate2(int wert)
        {
            rechner.Berechnung2.Anlagedauer.Monate = wert;
        }

        internal void SetErwarteteAuszahlungVorSteuern2(double wert)
        {
            rechner.Berechnung2.ErwarteteAuszahlungVorSteuern = wert;
        }

        internal void SetSteuern2(string wert)
        {
            rechner.Berechnung2.SteuerEingaben.Steuern = SteuerartConverter.Convert(wert);
        }

        internal void SetSteueranteil2(double wert)
        {
            rechner.Berechnung2.SteuerEingaben.Steueranteil = wert;
        }

        internal void SetSteuerbelastung2(double wert)
        {
            rechner.Berechnung2.SteuerEingaben.Steuerbelastung = wert;
        }

        internal void SetSparerfreibetrag2(double wert)
        {
            rechner.Berechnung2.SteuerEingaben.Sparerfreibetrag = wert;
        }

        internal void SetInflationsrate2(double wert)
        {
            rechner.Berechnung2.Inflationsrate = wert;
        }

        internal void SetZahlungenPa2(string wert)
        {
            rechner.Berechnung2.Zahlungen_pa = ZahlungsweiseConverter.Convert(wert);
        }

        /// <summary>
        /// Start of the Berechnung3 block, again mirroring Berechnung1 field for field.
        /// </summary>
        internal void SetEinmalanlageBrutto3(double wert)
        {
            rechner.Berechnung3.EinmalanlageBrutto = wert;
        }

        internal void SetAusgabekostenEinmal3(double wert)
        {
            rechner.Berechnung3.AusgabekostenEinmal = wert;
        }

        internal void SetSparrateBrutto3(double wert)
        {
            rechner.Berechnung3.SparrrateBrutto = wert;
        }

        internal void SetAusgabekostenSpar3(double wert)
        {
            rechner.Berechnung3.AusgabekostenSpar = wert;
        }

        internal void SetDynamik3(double wert)
        {
            rechner.Berechnung3.Dynamik = wert;
        }

        internal void SetDynamikJahre3(int wert)
        {
            rechner.Berechnung3.DynamikJahre = wert;
        }

        internal void SetEinzahlungsdauerJahre3(int wert)
        {
            rechner.Berechnung3.Einzahlungsdauer.Jahre = wert;
        }

        internal void SetEinzahlungsdauerMonate3(int wert)
        {
            rechner.Berechnung3.Einzahlungsdauer.Monate = wert;
        }

        internal void SetAnlagedauerJahre3(int wert)
        {
            rechner.Berechnung3.Anlagedauer.Jahre = wert;
        }

        internal void SetAnlagedauerMonate3(int wert)
        {
            rechner.Berechnung3.Anlagedauer.Monate = wert;
        }

        internal void SetErwarteteAuszahlungVorSteuern3(double wert)
        {
            rechner.Berechnung3.ErwarteteAuszahlungVorSteuern = wert;
        }

        internal void SetSteuern3(string wert)
        {
            rechner.Berechnung3.SteuerEingaben.Steuern = SteuerartConverter.Convert(wert);
        }

        internal void SetSteueranteil3(double wert)
        {
            rechner.Berechnung3.SteuerEingaben.Steueranteil = wert;
        }

        internal void SetSteuerbelastung3(double wert)
        {
            rechner.Berechnung3.SteuerEingaben.Steuerbelastung = wert;
        }

        internal void SetSparerfreibetrag3(double wert)
        {
            rechner.Berechnung3.SteuerEingaben.Sparerfreibetrag = wert;
        }

        internal void SetInflationsrate3(double wert)
        {
            rechner.Berechnung3.Inflationsrate = wert;
        }

        internal void SetZahlungenPa3(string wert)
        {
            rechner.Berechnung3.Zahlungen_pa = ZahlungsweiseConverter.Convert(wert);
        }
    }

    /// <summary>
    /// Holds the Riesterangaben of customer and partner in two fields. Foerderquote is written only
    /// for the customer, while contribution preset and previous-year income have one setter per
    /// person. Each method needs only its own field assigned, so riesterPartner may stay unset as
    /// long as no partner method runs.
    /// </summary>
    private sealed class RiesterSetter
    {
        public Riesterangaben riesterKunde;
        public Riesterangaben riesterPartner;

        internal void SetFoerderquote(string wert)
        {
            riesterKunde.Foerderquote = FoerderquoteConverter.Convert(wert);
        }

        internal void SetBeitragsvorgabeKunde(string wert)
        {
            riesterKunde.Beitragsvorgabe = EigenbeitragsConverter.Convert(wert);
        }

        internal void SetEinkommenVorjahrKunde(double wert)
        {
            riesterKunde.RV_pflichtigesEinkommenvorjahr = wert;
        }

        internal void SetBeitragsvorgabePartner(string wert)
        {
            riesterPartner.Beitragsvorgabe = EigenbeitragsConverter.Convert(wert);
        }

        internal void SetEinkommenVorjahrPartner(double wert)
        {
            riesterPartner.RV_pflichtigesEinkommenvorjahr = wert;
        }
    }

    /// <summary>
    /// Every SetBetrag method from 1 to 14 writes the same field,
    /// vorsorge.ZahlungsstromAuszahlungsphase.Betrag; the number does not pick a different target.
    /// After SetBetrag3 with 200 and then SetBetrag7 with 150, the stored amount is 150.
    /// </summary>
    private sealed class VorsorgeSetter
    {
        public Vorsorge vorsorge;

        internal void SetBetrag1(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag2(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag3(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag4(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag5(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag6(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag7(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag8(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag9(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag10(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag11(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag12(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag13(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }

        internal void SetBetrag14(double wert)
        {
            vorsorge.ZahlungsstromAuszahlungsphase.Betrag = wert;
        }
    }

    /// <summary>
    /// Fills a FinanzierungsRechnerEingaben instance. Amounts, rates and dates are stored as given,
    /// the three payment frequencies and the repayment type are converted from text, and the
    /// Sollzinsbindung duration is rebuilt from a month count.
    /// </summary>
    private sealed class FinanzierungSetter
    {
        public FinanzierungsRechnerEingaben eingaben;

        internal void SetAnnuitaet(double wert)
        {
            eingaben.Annuitaet = wert;
        }

        internal void SetArtDerRueckzahlung(string wert)
        {
            eingaben.Art_der_Rueckzahlung = VorgabeRückzahlungConverter.Convert(wert);
        }

        internal void SetDarlehen(double wert)
        {
            eingaben.Darlehen = wert;
        }

        internal void SetDatumEndfaelligkeit(DateTime wert)
        {
            eingaben.Datum_Endfaelligkeit = wert;
        }

        internal void SetDatumErsterRatenzahlung(DateTime wert)
        {
            eingaben.Datum_erster_Ratenzahlung = wert;
        }

        internal void SetDatumErsterZinsabschluss(DateTime wert)
        {
            eingaben.Datum_erster_Zinsabschluss = wert;
        }

        internal void SetDatumKapitalauszahlung(DateTime wert)
        {
            eingaben.Datum_Kapitalauszahlung = wert;
        }

        internal void SetDauerDerSollzinsbindung(int wert)
        {
            // Splits a month count into whole years and leftover months with integer division and
            // remainder: 30 gives Alter(2, 6), 12 gives Alter(1, 0) and 0 gives Alter(0, 0). C#
            // truncates toward zero, so -5 gives Alter(0, -5).
            eingaben.Dauer_der_Sollzinsbindung = new Alter(wert / 12, wert % 12);
        }

        internal void SetDisagio(double wert)
        {
            eingaben.Disagio = wert;
        }

        internal void SetFixeGebuehren(double wert)
        {
            eingaben.Fixe_Gebuehren = wert;
        }

        internal void SetDatumErsterGebuehrenverrechnung(DateTime wert)
        {
            eingaben.Datum_erster_Gebuehrenverrechnung = wert;
        }

        internal void SetLaufzeitInMonaten(int wert)
        {
            // Stored as a plain month count, unlike the Sollzinsbindung duration, which is
            // converted into an Alter.
            eingaben.Laufzeit_in_Monaten = wert;
        }

        internal void SetRestSchuld(double wert)
        {
            eingaben.RestSchuld = wert;
        }

        internal void SetSollzinsNachBindung(double wert)
        {
            eingaben.Sollzins_nach_Bindung = wert;
        }

        internal void SetSollZinssatz(double wert)
        {
            eingaben.SollZinssatz = wert;
        }

        internal void SetTilgungSatz(double wert)
        {
            eingaben.TilgungSatz = wert;
        }

        internal void SetVariableGebuehren(double wert)
        {
            eingaben.Variable_Gebuehren = wert;
        }

        internal void SetZahlungsweiseAnnuitaet(string wert)
        {
            // All three frequency setters use ZahlungsweiseConverter but write separate fields, so
            // annuity, fee and interest-settlement frequencies can differ.
            eingaben.Zahlungsweise_Annuitaet = ZahlungsweiseConverter.Convert(wert);
        }

        internal void SetZahlungsweiseGebuehren(string wert)
        {
            eingaben.Zahlungsweise_Gebuehren = ZahlungsweiseConverter.Convert(wert);
        }

        internal void SetZahlungsweiseZinsabschluesse(string wert)
        {
            eingaben.Zahlungsweise_Zinsabschluesse = ZahlungsweiseConverter.Convert(wert);
        }

        internal void SetNotizen(string wert)
        {
            eingaben.Notizen = wert;
        }

        internal void SetRateAmEndeBeibehalten(bool wert)
        {
            // The flag and the follow-up rate below are separate fields; setting one never changes
            // the other.
            eingaben.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = wert;
        }

        internal void SetRateNachEndeSollzinsbindungsdauer(double wert)
        {
            eingaben.Rate_nach_Ende_Sollzinsbindungsdauer = wert;
        }
    }

    /// <summary>
    /// Sets one FinanzierungsRechnerSondertilgung entry, converting only the frequency from text.
    /// All values land on whatever eingaben refers to, so reusing one target for several entries
    /// would overwrite the earlier values.
    /// </summary>
    private sealed class SondertilgungSetter
    {
        public FinanzierungsRechnerSondertilgung eingaben;

        internal void SetAktiv(bool wert)
        {
            eingaben.Aktiv = wert;
        }

        internal void SetDatum(DateTime wert)
        {
            eingaben.Datum = wert;
        }

        internal void SetZahlungsweise(string wert)
        {
            eingaben.Zahlungsweise = ZahlungsweiseConverter.Convert(wert);
        }

        internal void SetBetrag(double wert)
        {
            eingaben.Betrag = wert;
        }

        internal void SetAnzahlSondertilgungen(int wert)
        {
            // The count is stored as given, with no check for zero or negative values.
            eingaben.AnzahlSondertilgungen = wert;
        }
    }

    /// <summary>
    /// Fills an EinkommensteuerRechnerEingaben instance. Tax years arrive as integers and the child
    /// allowance as a double, and both are mapped through converters rather than stored raw. zvE,
    /// the church-tax flag, the income adjustment and the notes go in unchanged.
    /// </summary>
    private sealed class EinkommensteuerSetter
    {
        public EinkommensteuerRechnerEingaben eingaben;

        internal void SetSteuerjahr(int wert)
        {
            // Steuerjahr and SteuerjahrVergleich use the same integer conversion but are stored
            // independently, so they can name different years.
            eingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(wert);
        }

        internal void SetKinderFreibetrag(double wert)
        {
            eingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(wert);
        }

        internal void SetZvE(double wert)
        {
            eingaben.zvE = wert;
        }

        internal void SetSteuerjahrVergleich(int wert)
        {
            eingaben.SteuerjahrVergleich = SteuerjahreConverter.ConvertFromInt(wert);
        }

        internal void SetKirchensteuerpflichtig(bool wert)
        {
            eingaben.Kirchensteuerpflichtig = wert;
        }

        internal void SetEinkommensMehrungMinderung(double wert)
        {
            eingaben.EinkommensMehrungMinderung = wert;
        }

        internal void SetBundesland(string wert)
        {
            // The Bundesland text is mapped with the same converter the Sparzielfinanzierung tax
            // blocks use.
            eingaben.Bundesland = BundeslandConverter.Convert(wert);
        }

        internal void SetNotizen(string wert)
        {
            eingaben.Notizen = wert;
        }
    }
}

/*
 * Copies default values from the settings in xmlData.Einstellungen.Optionen into the current case
 * in xmlData.Eingaben.Fall, grouped by topic. The groups cover general growth and tax-table rates,
 * retirement tax switches, product returns and product costs for the layer comparison, and
 * funding-analysis inputs. SetzeStandardwerteAlle runs the four XmlData-based groups in order. The
 * funding-analysis defaults are set separately from an Options object and a Fall. Each copy
 * overwrites whatever the case held before.
 */
namespace Finanzplaner.Allgemein
{
    using Finanzplaner.Data;
    using Finanzplaner.Kundenverwaltung;

    public class StandardwerteHelper
    {
        public StandardwerteHelper()
        {
        }

        /// <summary>
        /// Each group can also be called on its own to reset just that part of the case.
        /// </summary>
        public static void SetzeStandardwerteAlle(XmlData xmlData)
        {
            StandardwerteHelper.SetzeStandardwerteAllgemein(xmlData);
            StandardwerteHelper.SetzeStandardwerteSteuer(xmlData);
            StandardwerteHelper.SetzeStandardwerteSV(xmlData);
            StandardwerteHelper.SetzeStandardwerteSVKosten(xmlData);
        }

        public static void SetzeStandardwerteAllgemein(XmlData xmlData)
        {
            // Values come from SchichtenvergleichStandard, as in the two layer-comparison groups,
            // while SetzeStandardwerteSteuer reads RuhestandStandard. Dynamik_K goes to the
            // client's salary data and Dynamik_P to the spouse's. There are no null checks, so a
            // missing settings or case object throws NullReferenceException.
            var f = xmlData.Eingaben.Fall;
            var i = xmlData.Einstellungen.Optionen.SchichtenvergleichStandard;
            f.BBGSteigerung = i.BBGSteigerung;
            f.BBGKnappschaftSteigerung = i.BBGKnappschaftSteigerung;
            f.BBGSteigerungKV = i.BBGSteigerungKV;
            f.BezugsgroesseSteigerung = i.BezugsgroesseSteigerung;
            f.PKV_Steigerung = i.PKVSteigerung;
            f.PKV_SteigerungImRuhestand = i.PKVSteigerungRuhestand;
            f.GKVSteigerungDurchschnittlicherZusatzbeitrag = i.GKVSteigerungDurchschnittlicherZusatzbeitrag;
            f.Inflationierung_Steuertabelle = i.Inflationierung_Steuertabelle;
            f.Kunde.Gehaltsangaben.Dynamik = i.Dynamik_K;
            f.Ehepartner.Gehaltsangaben.Dynamik = i.Dynamik_P;
            f.Rentenwert_Steigerung = i.Rentenwert_Steigerung;
            f.Sterbetafel = i.Sterbetafel;
        }

        public static void SetzeStandardwerteSteuer(XmlData xmlData)
        {
            var f = xmlData.Eingaben.Fall;
            var i = xmlData.Einstellungen.Optionen.RuhestandStandard;
            // Copies the five tax switches of the retirement-planning inputs one to one.
            f.EingabenRuhestandsplanung.SteuernBeruecksichtigen = i.SteuernBeruecksichtigen;
            f.EingabenRuhestandsplanung.SteuernZielsparrate = i.SteuernZielsparrate;
            f.EingabenRuhestandsplanung.SteuernZieleinmalanlage = i.SteuernZieleinmalanlage;
            f.EingabenRuhestandsplanung.SteuernEinmalanlage = i.SteuernEinmalanlage;
            f.EingabenRuhestandsplanung.SteuernAuszahlungsphase = i.SteuernAuszahlungsphase;
        }

        public static void SetzeStandardwerteSV(XmlData xmlData)
        {
            var f = xmlData.Eingaben.Fall;
            var i = xmlData.Einstellungen.Optionen.SchichtenvergleichStandard;
            // Here each call runs on the settings entry and receives the case's matching entry,
            // for seven product types from basic pension to system comparison. Only returns are
            // handled here; SetzeStandardwerteSVKosten does the same with CopyKosten.
            i.BasisRente.CopyRenditen(f.SchichtenvergleichEingaben.BasisRente);
            i.Direktversicherung.CopyRenditen(f.SchichtenvergleichEingaben.Direktversicherung);
            i.UKasse.CopyRenditen(f.SchichtenvergleichEingaben.UKasse);
            i.RiesterRente.CopyRenditen(f.SchichtenvergleichEingaben.RiesterRente);
            i.Leibrente.CopyRenditen(f.SchichtenvergleichEingaben.Leibrente);
            i.InvestmentAuszahlplan.CopyRenditen(f.SchichtenvergleichEingaben.InvestmentAuszahlplan);
            i.Systemvergleich.CopyRenditen(f.SchichtenvergleichEingaben.Systemvergleich);
        }

        public static void SetzeStandardwerteSVKosten(XmlData xmlData)
        {
            var f = xmlData.Eingaben.Fall;
            var i = xmlData.Einstellungen.Optionen.SchichtenvergleichStandard;
            i.BasisRente.CopyKosten(f.SchichtenvergleichEingaben.BasisRente);
            i.Direktversicherung.CopyKosten(f.SchichtenvergleichEingaben.Direktversicherung);
            i.UKasse.CopyKosten(f.SchichtenvergleichEingaben.UKasse);
            i.RiesterRente.CopyKosten(f.SchichtenvergleichEingaben.RiesterRente);
            i.Leibrente.CopyKosten(f.SchichtenvergleichEingaben.Leibrente);
            i.InvestmentAuszahlplan.CopyKosten(f.SchichtenvergleichEingaben.InvestmentAuszahlplan);
            i.Systemvergleich.CopyKosten(f.SchichtenvergleichEingaben.Systemvergleich);
        }

        public static void SetStandardwerteFoederrechner(Options optionen, Fall fall)
        {
            // Returns without changes if either argument is null. Otherwise it sets the extra net
            // contribution, then copies the per-product values for five products: basic pension,
            // DV, Riester, LV and payout plan.
            if (fall == null || optionen == null) return;
            
            fall.FoerderRechnerEingaben.ZusaetzlicherNettobeitrag = optionen.FoerderanalyseVorgaben.ZusaetzlicherNettobeitrag;
            StandardwerteHelper.CopyFoerderanalyseEinzelwerte(optionen.FoerderanalyseVorgaben.BasisRente, fall.FoerderRechnerEingaben.BasisRente);
            StandardwerteHelper.CopyFoerderanalyseEinzelwerte(optionen.FoerderanalyseVorgaben.DV, fall.FoerderRechnerEingaben.DV);
            StandardwerteHelper.CopyFoerderanalyseEinzelwerte(optionen.FoerderanalyseVorgaben.Riester, fall.FoerderRechnerEingaben.Riester);
            StandardwerteHelper.CopyFoerderanalyseEinzelwerte(optionen.FoerderanalyseVorgaben.LV, fall.FoerderRechnerEingaben.LV);
            StandardwerteHelper.CopyFoerderanalyseEinzelwerte(optionen.FoerderanalyseVorgaben.Auszahlplan, fall.FoerderRechnerEingaben.Auszahlplan);
        }

        internal static void CopyFoerderanalyseEinzelwerte(Rechner.FoerderAnaylseRechnereingabenDetails fromData, Rechner.FoerderAnaylseRechnereingabenDetails toData)
        {
            // Only Aktiv, Beschreibung and the two return rates are copied, and any other values
            // of the target stay as they were. Neither argument may be null.
            toData.Aktiv = fromData.Aktiv;
            toData.Beschreibung = fromData.Beschreibung;
            toData.RenditeAnsparphase = fromData.RenditeAnsparphase;
            toData.RenditeVerrentungsphase = fromData.RenditeVerrentungsphase;
        }
    }
}

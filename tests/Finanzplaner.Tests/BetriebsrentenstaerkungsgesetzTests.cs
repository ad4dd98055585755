using System;
using A;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The employer's BRSG subsidy to a new company pension (§ 1a Abs. 1a BetrAVG) as the salary
    /// calculator computes it: the slip before (GehaltsrechnungIntern), the plan added, BRSGZuschussRechner on the slip after.
    /// 4,000 € gross in June 2024, West, GKV 14.6 % + 1.7 %.
    /// </summary>
    public class BetriebsrentenstaerkungsgesetzTests
    {
        private static GehaltsrechnerKomplettErgebnisbAV NeuebAV(eDurchfuehrungsweg_bAV weg, double beitragAN, double beitragAG = 0, bool agAnteilVerrechnen = false)
        {
            return NeuebAV(weg, beitragAN, beitragAG, agAnteilVerrechnen, out _);
        }

        private static GehaltsrechnerKomplettErgebnisbAV NeuebAV(eDurchfuehrungsweg_bAV weg, double beitragAN, double beitragAG, bool agAnteilVerrechnen, out Durchfuehrungsweg wegNachher)
        {
            var rechner = new GehaltsrechnungIntern();
            rechner.hrf.Abrechnungsdatum = new DateTime(2024, 6, 1);
            rechner.hrf.Geburtsdatum = new DateTime(1980, 5, 1);
            rechner.hrf.Berufsgruppe = eBerufsgruppe.Angestellter;
            rechner.hrf.Kirchensteuerpflichtig = false;
            rechner.hrf.Bruttogehalt = 4000;
            rechner.hrf.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            rechner.hrf.Krankenversicherung.GKV_Beitragssatz = 14.6;
            rechner.hrf.Krankenversicherung.GKV_ZusatzbeitragProzent = 1.7;
            rechner.hrf.Krankenversicherung.SteuerfreierArbeitgeberAnteil = true;
            rechner.Berechnen();
            var vorgaben = new baVVorgaben { Durchfuehrungsweg = weg, bAV_ANAnteil = beitragAN, bAV_AGAnteil = beitragAG, BRSGAnwenden = true, BRSGZuschussFuerAGVerrechnen = agAnteilVerrechnen };
            var zuschussRechner = new BRSGZuschussRechner(rechner);
            var vorher = zuschussRechner.ErmittleAusgangslage(vorgaben, 0, 0, rechner.hrg.SVBelastung_AG_BRSG);
            rechner.hrf.Durchfuehrungswege.Add(new Durchfuehrungsweg(weg, eZahlungsweise.Monat, beitragAN, beitragAG));
            rechner.Berechnen();
            var ergebnis = new GehaltsrechnerKomplettErgebnisbAV();
            zuschussRechner.BerechneZuschuss(vorgaben, ergebnis, 0, 0, vorher);
            wegNachher = rechner.hrf.Durchfuehrungswege[0];
            return ergebnis;
        }

        [Fact]
        public void Direktversicherung_15_Prozent_der_Umwandlung()
        {
            // 200 € lie inside the SV-free 4 % of the BBG (302 € a month in 2024); the employer
            // saves about 20 % SV on them (40.90 €), more than 15 % of 200 € = 30 €.
            Assert.Equal(30.00, NeuebAV(eDurchfuehrungsweg_bAV.Direktversicherung, 200, 0, false, out var weg).AGZuschussBRSG, 2);
            // The subsidy is paid into the plan as employer share.
            Assert.Equal(30.00, weg.BeitragAG, 2);
        }

        [Fact]
        public void Zuschuss_hoechstens_die_SV_Ersparnis_und_AG_Anteil_angerechnet()
        {
            // 600 €: only 302 € are SV-free, so the employer saves 302 € × 20.45 % = 61.76 €,
            // less than 15 % of 600 € = 90 €.
            Assert.Equal(61.76, NeuebAV(eDurchfuehrungsweg_bAV.Pensionskasse, 600).AGZuschussBRSG, 1);
            // An agreed employer share of 20 € counts towards the 30 €.
            Assert.Equal(10.00, NeuebAV(eDurchfuehrungsweg_bAV.Direktversicherung, 200, 20, true).AGZuschussBRSG, 2);
        }

        [Fact]
        public void Kein_Zuschuss_fuer_Direktzusage()
        {
            // The BRSG obliges the employer only for Direktversicherung, Pensionskasse and
            // Pensionsfonds.
            Assert.Equal(0, NeuebAV(eDurchfuehrungsweg_bAV.Direktzusage, 200).AGZuschussBRSG);
        }
    }
}

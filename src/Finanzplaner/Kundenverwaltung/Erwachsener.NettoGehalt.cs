using Finanzplaner.Rechner;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed partial class Erwachsener
    {
        /// <summary>
        /// Rechnet die Gehaltsabrechnung eines Monats der Person ohne Sonderzahlung mit dem
        /// Gehaltsrechner (ohne Auswirkungen auf Rente, Krankengeld und Arbeitslosengeld; ist im
        /// Monat des Prognosedatums eine Sonderzahlung fällig, auf einer Kopie des Falls ohne sie)
        /// und legt die Gehaltswerte in die Gehaltsangaben: den Auszahlungsbetrag als Nettogehalt
        /// (ein abweichend vorgegebenes Nettogehalt geht vor) und als Nettogehalt ohne
        /// Sonderzahlungen (immer der errechnete), das
        /// sozialversicherungspflichtige Bruttogehalt, das monatliche Bruttogehalt ohne
        /// Sonderzahlungen (bei Selbständigen ein Zwölftel der Einkünfte), das Jahresbruttogehalt
        /// (zwölf Monatsgehälter und die Sonderzahlungen) und das rentenversicherungspflichtige
        /// Jahresgehalt (zwölfmal das SV-pflichtige Bruttogehalt und die Sonderzahlungen). Ohne
        /// Gehalt sind alle 0. online sagt, dass der Fall aus einem Online-Rechner kommt; die
        /// Rechnung ist dieselbe.
        /// </summary>
        public void BerechneNettoGehalt(bool online)
        {
            Gehaltsangaben g = Gehaltsangaben;
            double monatsbrutto = BerufsgruppeConverter.isFreiberuflerSelbstaendiger(Berufsgruppe) ? g.Einkuenfte / 12.0 : g.Bruttogehalt;
            double netto = 0, svBrutto = 0, sonderzahlungen = 0;
            if (monatsbrutto != 0 || g.Bruttobezuege.Count > 0)
            {
                Fall fall = this._fall;
                foreach (Sonderzahlung sz in new[] { g.Sonderzahlung1, g.Sonderzahlung2, g.Sonderzahlung3 })
                {
                    if (sz == null || sz.IsEmpty())
                        continue;
                    sonderzahlungen += sz.Betrag;
                    if (MonatConverter.ToInt(sz.SonderzahlungMonat) == this._fall.Prognosedatum.Month && fall == this._fall)
                    {
                        // The copy's persons are not calculated (Fall.BerechnePersonen waits while StopCalculation is set).
                        bool angehalten = StopCalculation;
                        StopCalculation = true;
                        try
                        {
                            fall = this._fall.DeepCopy();
                        }
                        finally
                        {
                            StopCalculation = angehalten;
                        }
                        fall.CanCalculate = false;
                        Gehaltsangaben kopie = fall.GetPersonFromZuordnung(Zuordnung).Gehaltsangaben;
                        foreach (Sonderzahlung faellig in new[] { kopie.Sonderzahlung1, kopie.Sonderzahlung2, kopie.Sonderzahlung3 })
                            if (faellig != null && MonatConverter.ToInt(faellig.SonderzahlungMonat) == this._fall.Prognosedatum.Month)
                                faellig.SonderzahlungMonat = eMonat.Keine;
                    }
                }
                GehaltsrechnerKomplett rechner = new GehaltsrechnerKomplett(fall) { Zuordnung = Zuordnung };
                rechner.Berechnen(true);
                netto = rechner.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag;
                svBrutto = rechner.Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
            }
            g.NettoGehalt = g.AbweichendesNettogehalt != 0 ? g.AbweichendesNettogehalt : netto;
            g.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen = netto;
            g.Ergebnisse.SV_pflichtigesBruttogehalt = svBrutto;
            g.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen = monatsbrutto;
            g.Ergebnisse.JahresBruttoGehalt = monatsbrutto * 12 + sonderzahlungen;
            g.Ergebnisse.RV_pflichtigesJahresgehalt = svBrutto * 12 + sonderzahlungen;
        }
    }
}

using Finanzplaner.Rechner;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed partial class Erwachsener
    {
        /// <summary>
        /// Rechnet die aktuelle Gehaltsabrechnung der Person mit dem Gehaltsrechner (ohne
        /// Auswirkungen auf Rente, Krankengeld und Arbeitslosengeld) und legt die Gehaltswerte in
        /// die Gehaltsangaben: den Auszahlungsbetrag als Nettogehalt (ein abweichend
        /// vorgegebenes Nettogehalt geht vor), das
        /// sozialversicherungspflichtige Bruttogehalt, das monatliche Bruttogehalt ohne
        /// Sonderzahlungen (bei Selbständigen ein Zwölftel der Einkünfte), das Jahresbruttogehalt
        /// (zwölf Monatsgehälter und die Sonderzahlungen) und das rentenversicherungspflichtige
        /// Jahresgehalt (zwölfmal das SV-pflichtige Bruttogehalt der Abrechnung und die
        /// Sonderzahlungen der anderen Monate; die des Abrechnungsmonats steckt schon darin, wie
        /// im Gehaltsrechner). Ohne Gehalt sind alle 0. online sagt, dass der Fall aus einem
        /// Online-Rechner kommt; die Rechnung ist dieselbe.
        /// </summary>
        public void BerechneNettoGehalt(bool online)
        {
            Gehaltsangaben g = Gehaltsangaben;
            double monatsbrutto = BerufsgruppeConverter.isFreiberuflerSelbstaendiger(Berufsgruppe) ? g.Einkuenfte / 12.0 : g.Bruttogehalt;
            double netto = 0, svBrutto = 0, sonderzahlungen = 0, sonderzahlungenAndererMonate = 0;
            if (monatsbrutto != 0 || g.Bruttobezuege.Count > 0)
            {
                GehaltsrechnerKomplett rechner = new GehaltsrechnerKomplett(this._fall) { Zuordnung = Zuordnung };
                rechner.Berechnen(true);
                netto = rechner.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag;
                svBrutto = rechner.Ergebnisse.aktuelle_Abrechnung.SVPflichtigesBruttogehalt;
                foreach (Sonderzahlung sz in new[] { g.Sonderzahlung1, g.Sonderzahlung2, g.Sonderzahlung3 })
                {
                    if (sz == null || sz.IsEmpty())
                        continue;
                    sonderzahlungen += sz.Betrag;
                    if (MonatConverter.ToInt(sz.SonderzahlungMonat) != this._fall.Prognosedatum.Month)
                        sonderzahlungenAndererMonate += sz.Betrag;
                }
            }
            g.NettoGehalt = g.AbweichendesNettogehalt != 0 ? g.AbweichendesNettogehalt : netto;
            g.Ergebnisse.SV_pflichtigesBruttogehalt = svBrutto;
            g.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen = monatsbrutto;
            g.Ergebnisse.JahresBruttoGehalt = monatsbrutto * 12 + sonderzahlungen;
            g.Ergebnisse.RV_pflichtigesJahresgehalt = svBrutto * 12 + sonderzahlungenAndererMonate;
        }
    }
}

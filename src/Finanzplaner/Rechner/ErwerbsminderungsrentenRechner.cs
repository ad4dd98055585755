#region using directives

using System;
using System.IO.IsolatedStorage;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;


using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Allgemein.Charts;

#if WPF
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Controls.Charts;
using Finanzplaner.WPF.Dialogs.General;
using Finanzplaner.WPF.Globals;
#endif

#endregion

namespace Finanzplaner.Rechner
{
    public sealed class ErwerbsminderungsrentenRechnerHelper
    {
        public static void RemoveBruttoeinkuenfteFromGuenstigerpruefung(Guenstigerpruefung guenstigerpruefung, int einnahmenCount)
        {
            if (guenstigerpruefung == null || einnahmenCount == 0)
                return;

            for (int i = 0; i < einnahmenCount; i++)
            {
                guenstigerpruefung.Einnahmen.RemoveLast();                
            }
        }

        public static double GetBURenteZumZeitpunkt(double rente, Zahlungsstrom zahlungsstrom, DateTime zeitpunkt)
        {
            if (zahlungsstrom == null || zahlungsstrom.Dynamik == 0 || zeitpunkt == DateTime.MinValue)
                return rente;
            
            if (zahlungsstrom.DynamikPerHeuteBeruecksichtigen)
                return rente;

            int monate = zeitpunkt.MonateGesamt() - zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet.MonateGesamt();            
            if (monate == 0)
                return rente;

            rente = Math.Round(rente * Math.Pow((1 + zahlungsstrom.Dynamik * 0.01), monate / 12), 2);

            return rente;
        }

        public static void SetzeVertraege(Fall fall, eZuordnung zuordnung, Guenstigerpruefung guenstigerpruefung, 
            double gradBU, bool keinAnspruch, ref int einnahmenCount, eBerechnungsmodus berechnungsmodus)
        {
            if (fall == null)
                return;

            Erwachsener ed = zuordnung == eZuordnung.Kunde ? fall.Kunde : fall.Partner;

            foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
            {
                if (vorsorge.Berechnungsrelevant(berechnungsmodus))
                {
                    if (fall.Prognosedatum >= vorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet && vorsorge.Zuordnung == zuordnung)
                    {
                        if (vorsorge.EUBULeistungen)
                        {
                            if (vorsorge.LeistungenEUBU.Rente != 0 || vorsorge.LeistungenEUBU.GarantieRente != 0)
                            {                                
                                double rente = vorsorge.LeistungenEUBU.GetRente(ed.SVAngaben.BerechneBUMitGarantie);                                
                                rente *= vorsorge.LeistungenEUBU.GetWertNachStaffel(gradBU) * 0.01;

                                if (gradBU == 50)
                                {
                                    if (vorsorge.LeistungenEUBU.LeistungAb == eEMLeistung.volleErwerbsminderung)
                                    {
                                        rente = 0;
                                    }
                                }

                                if (rente == 0)
                                    continue;

                                eEinnahmeart einnahmeart = VorsorgeartConverter.GetEinnahmeFromVorsorgeBU(vorsorge.Vorsorgeart);

                                DateTime dtEnde = ed.Geburtsdatum.AddMonths(vorsorge.LeistungenEUBU.Leistungsdauer.MonateGesamt);

                                if (einnahmeart == eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3 || 
                                    einnahmeart == eEinnahmeart.Erwerbsunfaehigkeitsrente)
                                {
                                    dtEnde = ed.Geburtsdatum.AddMonths(vorsorge.LeistungenEUBU.Leistungsdauer.MonateGesamt);
                                }

                                if (fall.Prognosedatum > ed.Geburtsdatum.AddMonths(vorsorge.LeistungenEUBU.Leistungsdauer.MonateGesamt))
                                {
                                    rente = 0;
                                }

                                if (vorsorge.Vorsorgeart.isBAV())
                                {
                                    if (vorsorge.ZahlungsstromAuszahlungsphase.Betrag == 0)
                                    {
                                        rente = GetBURenteZumZeitpunkt(rente, vorsorge.ZahlungsstromEinzahlungsphase, fall.Prognosedatum);                                        
                                    }
                                }

                                if (einnahmeart == eEinnahmeart.keineAngabe || rente <= 0)
                                    continue;

                                Einnahme einnahme = new Einnahme(fall, string.Format(@""), zuordnung, rente, eZahlungsweise.Monat,
                                 vorsorge.LeistungenEUBU.SteigerungImLeistungsfall, new DateTime(fall.Prognosedatum.Year, 1, 1), dtEnde, einnahmeart, eVerrentungBis.eigeneVorgabe);
                                einnahme.IsVorschlag = vorsorge.Aktion == eVersicherungAktion.neuabschluss;
                                einnahme.Beschreibung = "(" + vorsorge.LeistungenEUBU.GetTextLeistungVersicherungsDauer() + ")";

                                // Günstigerprüfung hinzufügen
                                guenstigerpruefung.Einnahmen.Liste.Add(einnahme);
                                einnahmenCount++;
                                continue;
                            }
                        }

                        if (vorsorge.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung ||
                            vorsorge.Vorsorgeart == eVorsorgeart.BerufsstaendigeVersorgung_alt)
                        {
                            double rente = vorsorge.VersorgungswerkBURente;

                            if (rente == 0)
                                rente = vorsorge.RenteBerufsunfaehigkeit;

                            if (!keinAnspruch && rente != 0)
                            {
                                Einnahme einnahme = new Einnahme(fall, string.Format(@"{0}", "BU-Rente aus Versorgungswerk"),
                                zuordnung, rente, eZahlungsweise.Monat, 0,
                                 new DateTime(fall.Prognosedatum.Year, 1, 1), ed.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt, eEinnahmeart.BerufsunfaehigkeitsrenteSchicht1, eVerrentungBis.eigeneVorgabe);

                                // Günstigerprüfung hinzufügen
                                guenstigerpruefung.Einnahmen.Liste.Add(einnahme);
                                einnahmenCount++;
                            }
                        }
                        else if (vorsorge.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienst ||
                            vorsorge.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung)
                        {
                            double rente = vorsorge.RenteErwerbsminderung;

                            if (rente == 0)
                                rente = vorsorge.RenteBerufsunfaehigkeit;

                            if (keinAnspruch)
                                rente = 0;
                            else
                            {
                                if (gradBU == 50d)
                                    rente = rente * 0.5d;
                            }

                            if (rente != 0)
                            {
                                Einnahme einnahme = new Einnahme(fall, string.Format(@"{0}", "aus Zusatzversorgung Öffentlicher Dienst"),
                                zuordnung, rente,
                                 eZahlungsweise.Monat, 0, new DateTime(fall.Prognosedatum.Year, 1, 1),
                                 ed.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt, eEinnahmeart.BerufsunfaehigkeitsrenteSchicht1, eVerrentungBis.eigeneVorgabe);

                                // Günstigerprüfung hinzufügen
                                guenstigerpruefung.Einnahmen.Liste.Add(einnahme);
                                einnahmenCount++;
                            }
                        }
                    }
                }
            }

            foreach (SonstigeVersicherung sonVs in fall.SonstigeVersicherungen.Liste)
            {
                if (sonVs.VertragBeruecksichtigen(zuordnung))
                {
                    if (sonVs.IsVertragGueltig(fall.Prognosedatum))
                    {
                        SonstigeVersicherungLeistung sonstigeVersicherungLeistung = sonVs.GetLeistungen(berechnungsmodus);

                        if (sonstigeVersicherungLeistung.EUBU.Rente > 0 || sonstigeVersicherungLeistung.EUBU.GarantieRente > 0)
                        {
                            
                            
                            if (sonVs.Versicherungssparte == eVersicherungssparte.Erwerbsunfaehigkeit ||
                            sonVs.Versicherungssparte == eVersicherungssparte.Berufsunfaehigkeit ||
                            (sonVs.Versicherungssparte == eVersicherungssparte.RisikoLebensversicherung && sonVs.LeistungenBU) || 
                            sonVs.Versicherungssparte == eVersicherungssparte.MultiRiskPolice)
                            {
                                	
                                double rente = sonstigeVersicherungLeistung.EUBU.GetRente(ed.SVAngaben.BerechneBUMitGarantie);								
                                rente *= sonstigeVersicherungLeistung.EUBU.GetWertNachStaffel(gradBU) * 0.01;

                                eEinnahmeart einnahmeart = eEinnahmeart.BerufsunfaehigkeitsrenteSchicht3;

                                if (sonVs.Versicherungssparte == eVersicherungssparte.Erwerbsunfaehigkeit)
                                    einnahmeart = eEinnahmeart.Erwerbsunfaehigkeitsrente;
                                                           
                                
                                
                                DateTime dtEnde = ed.Geburtsdatum.AddMonths(sonstigeVersicherungLeistung.EUBU.Leistungsdauer.MonateGesamt);

                                if (dtEnde.Year - fall.Prognosedatum.Year < 0 || 
                                    (gradBU == 50 && sonstigeVersicherungLeistung.EUBU.LeistungAb == eEMLeistung.volleErwerbsminderung) ||
                                    (keinAnspruch && (sonVs.Versicherungssparte == eVersicherungssparte.Erwerbsunfaehigkeit && !sonVs.Leistungen.EUBU.LeistungBeiBerufsunfaehigkeit)) ||
                                    rente == 0)
                                    continue;

                                rente = GetBURenteZumZeitpunkt(rente, sonVs.Einzahlung, fall.Prognosedatum); 
                                
                                Einnahme einnahme = new Einnahme(fall, string.Format(@""), zuordnung, rente, 
                                eZahlungsweise.Monat, sonVs.Leistungen.EUBU.SteigerungImLeistungsfall, new DateTime(fall.Prognosedatum.Year, 1, 1), 
                                dtEnde, einnahmeart, eVerrentungBis.eigeneVorgabe);

                                einnahme.Beschreibung = "(" + sonVs.Leistungen.EUBU.GetTextLeistungVersicherungsDauer() + ")";
                                einnahme.IsVorschlag = sonVs.Aktion == eVersicherungAktion.neuabschluss;

                                // Günstigerprüfung hinzufügen
                                guenstigerpruefung.Einnahmen.Liste.Add(einnahme);
                                einnahmenCount++;
                            }
                        }

                        if (sonVs.Versicherungssparte == eVersicherungssparte.Grundfaehigkeit)
                        {
                            double rente = sonstigeVersicherungLeistung.Grundfaehigkeit.Rente;                            
                            if (gradBU != 50 || sonstigeVersicherungLeistung.Grundfaehigkeit.LeistungAb != eEMLeistung.volleErwerbsminderung)
                            {
                                if (sonstigeVersicherungLeistung.Grundfaehigkeit.LeistungAb != eEMLeistung.nie && rente != 0)
                                {                                    
                                    Einnahme einnahme = new Einnahme(fall, string.Format(@""), zuordnung, rente, eZahlungsweise.Monat,
                                    0, new DateTime(fall.Prognosedatum.Year, 1, 1),
                                    ed.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt, eEinnahmeart.Grundfähigkeitsrente, eVerrentungBis.eigeneVorgabe);
                                    einnahme.IsVorschlag = sonVs.Aktion == eVersicherungAktion.neuabschluss;

                                    // Günstigerprüfung hinzufügen
                                    guenstigerpruefung.Einnahmen.Liste.Add(einnahme);
                                    einnahmenCount++;
                                }
                            }
                        }
                    }
                }
            }                        
        }
    }

    public sealed class VersorgungsstatusErgebnisDetailAufteilung
    {
        public VersorgungsstatusErgebnisDetailAufteilung()
        {

        }

        public double Netto { get; set; }
        public double Gesetzlich { get; set; }
        public double Privat { get; set; }
        public double WeitereEinnahmen { get; set; }
        public double PrivatNeu { get; set; }
        public string GesetzlichTTT { get; set; }
        public string PrivatTTT { get; set; }
        public string PrivatNeuTTT { get; set; }
        public string WeitereEinnahmenTTT { get; set; }
        public string EinnahmenTTT { get; set; }
        public void Clear()
        {
            this.Netto = 0;
            this.Gesetzlich = 0;
            this.Privat = 0;
            this.WeitereEinnahmen = 0;
            this.PrivatNeu = 0;
            this.GesetzlichTTT = "";
            this.PrivatTTT = "";
            this.PrivatNeuTTT = "";
            this.WeitereEinnahmenTTT = "";
            this.EinnahmenTTT = "";
        }

        /// <summary>
        /// All members are values or strings, so MemberwiseClone copies fully.
        /// </summary>
        public VersorgungsstatusErgebnisDetailAufteilung DeepCopy()
        {
            return (VersorgungsstatusErgebnisDetailAufteilung)MemberwiseClone();
        }

        /// <summary>
        /// Versorgungslücke. Wird zentral im Bericht errechnet. Darf sonst nirgendwo anders genutzt werden
        /// </summary>
        public double Luecke
        {
            get
            {
                return Netto - Gesetzlich - Privat - WeitereEinnahmen - PrivatNeu;
            }
        }

        /// <summary>
        /// Gesamte Absicherung ohne Neuabschluss
        /// </summary>
        public double Absicherung
        {
            get
            {
                return Privat + Gesetzlich + WeitereEinnahmen;
            }
        }

        /// <summary>
        /// Versorgungslücke. Wird zentral im Bericht errechnet. Darf sonst nirgendwo anders genutzt werden
        /// </summary>
        public double LueckeGUI
        {
            get
            {
                return Gesetzlich + Privat + WeitereEinnahmen - Netto;
            }
        }

        /// <summary>
        /// Versorgungslücke. Wird zentral im Bericht errechnet. Darf sonst nirgendwo anders genutzt werden, aber Neuabschluss darf reingerechnet werden
        /// </summary>
        public double LueckeNeuGUI
        {
            get
            {
                return Gesetzlich + Privat + WeitereEinnahmen + PrivatNeu - Netto;
            }
        }

        /// <summary>
        /// Gesamte Absicherung mit Neuabschluss
        /// </summary>
        public double Anspruch
        {
            get
            {
                return Privat + Gesetzlich + WeitereEinnahmen + PrivatNeu;
            }
        }
    }
}

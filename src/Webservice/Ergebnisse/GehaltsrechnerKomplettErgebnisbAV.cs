/*
 * Carries the figures of one new company pension variant, together with the visibility flags for
 * showing inputs and warnings, as serializable public fields. The object is created empty and
 * filled by fromFinanzplanerKern, which copies each value from the core result one to one without
 * computing anything itself.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of a new company pension (bAV) variant of the salary calculator.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerKomplettErgebnisbAV
    {
        public double UmwandlungsbetragGesamt;
        public double AGZuschussProzentual;
        public string AGZuschussProzentualText;
        public double AGZuschussBRSG;
        public double BeitragVWLUmschichtung;
        public double BeitragVWLUmschichtungAN;
        public double BeitragVWLUmschichtungAG;
        public double Nettoaufwand_fuer_neue_bAV;
        public double AgBelastung;
        public string HinweisMaximalMoeglicheBeitraege;
        /// <summary>
        /// The eVisibility flags tell a client which parts to show. They are taken from the core
        /// result as they are and are not derived from the amounts here.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeDurchführungswegEingaben;
        public Finanzplaner.eVisibility ZeigeAGZuschussProzentual;
        public Finanzplaner.eVisibility ZeigeWarnungMaxBeitragNeuebAV;
        public Finanzplaner.eVisibility ZeigeFrageBRSGAnrechnung;

        /// <summary>
        /// Needed so that an empty instance can be created before fromFinanzplanerKern fills it;
        /// until then every amount is 0 and every text and flag has its default.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisbAV()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerKomplettErgebnisbAV f)
        {
            // Plain field-for-field copy, so calling it again simply overwrites all values with
            // those of the new source. No assignment reads another field, so the order is free.
            UmwandlungsbetragGesamt = f.UmwandlungsbetragGesamt;
            AGZuschussProzentual = f.AGZuschussProzentual;
            AGZuschussProzentualText = f.AGZuschussProzentualText;
            AGZuschussBRSG = f.AGZuschussBRSG;
            BeitragVWLUmschichtung = f.BeitragVWLUmschichtung;
            BeitragVWLUmschichtungAN = f.BeitragVWLUmschichtungAN;
            BeitragVWLUmschichtungAG = f.BeitragVWLUmschichtungAG;
            Nettoaufwand_fuer_neue_bAV = f.Nettoaufwand_fuer_neue_bAV;
            AgBelastung = f.AgBelastung;
            // Copied as given, including null, so a client must allow for a missing hint.
            HinweisMaximalMoeglicheBeitraege = f.HinweisMaximalMoeglicheBeitraege;
            ZeigeDurchführungswegEingaben = f.ZeigeDurchführungswegEingaben;
            ZeigeAGZuschussProzentual = f.ZeigeAGZuschussProzentual;
            ZeigeWarnungMaxBeitragNeuebAV = f.ZeigeWarnungMaxBeitragNeuebAV;
            ZeigeFrageBRSGAnrechnung = f.ZeigeFrageBRSGAnrechnung;
        }
    }
}

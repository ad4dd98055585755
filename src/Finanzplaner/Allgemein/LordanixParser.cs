/*
 * Copies customer and spouse data from an XML reader into the Daten case object. ReadLordanix
 * calls ReadErwachsener first for the customer, then for the spouse, and then ReadKinder. Both
 * passes write the same case-level fields, so Familienstand and Inflationsrate end up holding the
 * spouse section's values.
 */
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;


namespace Finanzplaner.Allgemein
{
    public sealed class LordanixParser : ViewModelBase
    {
        public LordanixParser()
        {
        }


        /// <summary>
        /// Expects year-month-day separated by '-' and uses only the first two characters of the
        /// day part, so "1980-05-17T00:00:00" gives 17 May 1980; fewer than three parts or
        /// non-numeric text throws.
        /// </summary>
        DateTime getDate(String s)
        {
            int t = Convert.ToInt16(s.Split(new char[] { '-' })[2].Substring(0, 2));
            int m = Convert.ToInt16(s.Split(new char[] { '-' })[1]);
            int j = Convert.ToInt16(s.Split(new char[] { '-' })[0]);
            return new DateTime(j, m, t);
        }

        void ReadErwachsener(MyXmlReader p, Daten daten, bool kunde)
        {

            Erwachsener e;
            // Setting base_path before the reads lets the same field names be looked up under
            // either the customer or the spouse section.
            if (kunde)
            {
                e = daten.Fall.Kunde;
                p.base_path = "/Kunde/";
            }
            else
            {
                e = daten.Fall.Ehepartner;
                p.base_path = "/Kunde/Ehepartner/";
            }
            e.Anrede = eAnrede.Herr;
            e.Vorname = p.get_value("Vorname");
            e.Nachname = p.get_value("Nachname");
            // Street and house number are joined with nothing between them.
            e.Kontaktdaten.Anschrift.Strasse = p.get_value("Strasse") + p.get_value("Hausnummer");
            e.Kontaktdaten.Anschrift.PLZ = p.get_value("PLZ");
            e.Kontaktdaten.Anschrift.Ort = p.get_value("Wohnort");
            var geburtsdatum = p.get_value("Geburtsdatum");

            e.Geburtsdatum = getDate(geburtsdatum);
            e.Kontaktdaten.EMail = p.get_value("Email");
            var familienstand = p.get_value("Familienstand");
            // Only the exact text "true" counts as married; any other value, including an empty
            // one, gives ledig.
            daten.Fall.Familienstand = (familienstand == "true") ? eFamilienstand.verheiratet : eFamilienstand.ledig;
            e.Kirchensteuerpflichtig = p.get_value("Kirchensteuersatz").toDouble() > 0;
            e.Gehaltsangaben.Bruttogehalt = p.get_value("MonatlichesBruttogehalt").toDouble();
            var rentenbeginn = p.get_value("Ruhestandsalter").toInt();
            e.Rentenangaben.GewuenschterRentenbeginn = new Alter(rentenbeginn);
            daten.Fall.Inflationsrate = p.get_value("Inflationsrate").toDouble();
            e.Kirchensteuerpflichtig = p.get_value("Kirchensteuerpflichtig").toBoolean();
            e.Krankenversicherung.GKV_Beitragssatz = p.get_value("GKKBeitragssatz").toDouble();
            e.Krankenversicherung.PKV_BeitragBasisleistungen = p.get_value("PKVBeitrag").toDouble();
            // Both VL values are read as yearly amounts and divided by 12; for example, a total of
            // 480 and an employer share of 240 give VWL_AG 20 and VWL_AN 40 - 20 = 20.
            double VL_G_Monat = p.get_value("VLGesamtBeitrag").toDouble() / 12;
            double VL_AG_Monat = p.get_value("VLAGAnteil").toDouble() / 12;
            e.Gehaltsangaben.VWL_AG = VL_AG_Monat;
            e.Gehaltsangaben.VWL_AN = VL_G_Monat - VL_AG_Monat;
            e.Krankenversicherung.PKV_BeitragPflege = p.get_value("KrankenPflegeversicherung").toDouble();
        }

        void ReadKinder(MyXmlReader p, Daten daten, int kind = 0)
        {
            Kinder k = daten.Fall.Kinder;
        }

        public void ReadLordanix(MyXmlReader p, Daten daten)
        {
            Daten d = daten;
            ReadErwachsener(p, d, true);
            ReadErwachsener(p, d, false);
            ReadKinder(p, d, 0);
        }

    }
}

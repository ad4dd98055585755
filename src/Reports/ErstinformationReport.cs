using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// The adviser's first information to the customer (Erstinformation, § 15 VersVermV): who
    /// advises, with address, contact, status under the GewO and register number from the
    /// adviser profile of the settings. The section of the arbitration boards prints nothing: the
    /// program holds no text for it.
    /// </summary>
    internal sealed class ErstinformationReport : RechnerTabellenReport
    {
        private readonly Vermittler _vermittler;

        internal ErstinformationReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Erstinformation")
        {
            _vermittler = einstellungen.Vermittler;
            _vermittler.Update();
        }

        internal DWrapper CreateDocument(erstinformation_print_object print_object)
        {
            if (print_object.is_option_set(erstinformation_print_object._print_text_str))
            {
                Vermittler v = _vermittler;
                // Empty fields leave no row.
                var zeilen = new List<string[]>();
                void Zeile(string beschriftung, string wert)
                {
                    if (!string.IsNullOrWhiteSpace(wert))
                        zeilen.Add(new[] { beschriftung, wert });
                }
                Zeile("Vermittler", (AnredeConverter.Convert(v.anrede) + " " + v.Ergebnisse.VollerName).Trim());
                Zeile("Firma", v.Firma);
                Zeile("Anschrift", (v.Strasse + ", " + (v.PLZ + " " + v.Ort).Trim()).Trim(',', ' '));
                Zeile("Telefon", v.Telefon);
                Zeile("Mobil", v.mobil);
                Zeile("E-Mail", v.EMail);
                Zeile("Status", VermittlerstatusConverter.Convert(v.vermittlerstatus));
                Zeile("Registrierungsnummer", v.registernummer);
                Tabelle("Erstinformation", new List<double> { 5.0, 12.1 }, zeilen, betraege: false);
            }
            return Abschliessen(print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_deckblatt_str), false, Assignment.keine);
        }
    }
}

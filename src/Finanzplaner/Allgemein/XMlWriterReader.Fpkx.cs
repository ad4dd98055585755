using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The case file layout: root Finanzplaner with the header /Finanzplaner/General and the case
    /// /Finanzplaner/Fall.
    /// </summary>
    public sealed partial class XMlWriterReader
    {
        /// <summary>
        /// The case of daten as case file XML, with the header of the current file layout.
        /// </summary>
        public string WriteFpkxFileToString(Daten daten)
        {
            MyXmlWriter writer = new MyXmlWriter("Finanzplaner");
            WriteProperties(writer, new General(), "/Finanzplaner/General");
            WriteProperties(writer, daten.Fall, "/Finanzplaner/Fall");
            writer.SetBasePath("/");
            writer.write();
            return RemoveOldAnzahlStuff(writer.xml_string);
        }

        /// <summary>
        /// Reads the case of case file XML into daten.Fall. With tauscheKundePartner, client and
        /// partner change places; with konvertiereAlteDaten, a case of an older file layout is
        /// brought up to date. A text that is no case file leaves daten.Fall as it was and goes to
        /// errorHandler; a case written by a newer program is read with a hint to infoHandler.
        /// Either handler may be null.
        /// </summary>
        public void ReadFpkxFileFromString(System.Action<string> errorHandler, System.Action<string> infoHandler, string xml, Daten daten, bool tauscheKundePartner, bool konvertiereAlteDaten)
        {
            Fall alterFall = daten.Fall;
            // The persons are calculated once, when the whole case is read (UpdateNachImport).
            bool angehalten = ViewModel.ViewModelBase.StopCalculation;
            ViewModel.ViewModelBase.StopCalculation = true;
            try
            {
                MyXmlReader reader = new MyXmlReader((xml ?? "").TrimStart('\uFEFF'));
                if (!reader.node_exists("/Finanzplaner/Fall"))
                {
                    errorHandler?.Invoke("Die Datei enthält keinen Fall.");
                    return;
                }
                daten.Fall = new Fall(true);
                ReadProperties(reader, daten.Fall, "/Finanzplaner/Fall", true);
                if (konvertiereAlteDaten)
                {
                    ConvertAlteEingabeDaten(daten, reader);
                }
                if (tauscheKundePartner)
                {
                    Erwachsener kunde = daten.Fall.Kunde;
                    daten.Fall.Kunde = daten.Fall.Partner;
                    daten.Fall.Partner = kunde;
                    TauscheZuordnungen(daten.Fall, new System.Collections.Generic.HashSet<object>());
                    foreach (Kind kind in daten.Fall.Kinder.Liste)
                    {
                        eKindschaftsverhaeltnis verhaeltnis = kind.KindschaftsverhaeltnisKunde;
                        kind.KindschaftsverhaeltnisKunde = kind.KindschaftsverhaeltnisPartner;
                        kind.KindschaftsverhaeltnisPartner = verhaeltnis;
                        eKinderfreibetrag freibetrag = kind.KinderfreibetragKunde;
                        kind.KinderfreibetragKunde = kind.KinderfreibetragEhepartner;
                        kind.KinderfreibetragEhepartner = freibetrag;
                    }
                }
                ViewModel.ViewModelBase.StopCalculation = angehalten;
                daten.Fall.UpdateNachImport();
                HinweisNeuereVersion(reader, infoHandler);
            }
            catch (System.Exception ex)
            {
                daten.Fall = alterFall;
                errorHandler?.Invoke("Die Falldatei ist beschädigt: " + ex.Message);
            }
            finally
            {
                ViewModel.ViewModelBase.StopCalculation = angehalten;
            }
        }

        /// <summary>
        /// With client and partner swapped, every assignment in the case (contracts, income,
        /// loans, children …) and each person's type follows its person: Kunde and Partner change
        /// places in every saved eZuordnung, ePersonTyp and eKontoinhaber value.
        /// </summary>
        private static void TauscheZuordnungen(object o, System.Collections.Generic.HashSet<object> besucht)
        {
            if (o == null || !besucht.Add(o))
            {
                return;
            }
            foreach (var eintrag in GetXmlProperties(o.GetType()))
            {
                System.Reflection.PropertyInfo pi = eintrag.Key;
                object wert = pi.GetValue(o, null);
                if (wert is eZuordnung || wert is ePersonTyp || wert is eKontoinhaber)
                {
                    string name = wert.ToString() == "Kunde" ? "Partner" : wert.ToString() == "Partner" ? "Kunde" : null;
                    if (name != null && pi.CanWrite)
                    {
                        pi.SetValue(o, System.Enum.Parse(wert.GetType(), name), null);
                    }
                }
                else if (wert is System.Collections.IList)
                {
                    foreach (object element in (System.Collections.IList)wert)
                    {
                        TauscheZuordnungen(element, besucht);
                    }
                }
                else if (wert != null && !IstEinfacherTyp(wert.GetType()))
                {
                    TauscheZuordnungen(wert, besucht);
                }
            }
        }

        /// <summary>
        /// A case written by a newer program may hold data this program does not know.
        /// </summary>
        private static void HinweisNeuereVersion(MyXmlReader reader, System.Action<string> infoHandler)
        {
            try
            {
                int datei = int.Parse(reader.get_value("/Finanzplaner/General/Version").Split('.')[2]);
                int programm = int.Parse(General.AktuelleVersion.Split('.')[2]);
                if (datei > programm)
                {
                    infoHandler?.Invoke("Der Fall wurde mit einer neueren Version gespeichert. Daten, die diese Version nicht kennt, fehlen.");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The list entry of a case file without loading the case: the client's name, place and
        /// employer, the case description, the file's path and time and a hash of its content (so
        /// a changed file can be told from an unchanged one). A file that cannot be read gives the
        /// entry with path and time only.
        /// </summary>
        public OpenData ReadFallQuick(CodeProject.FileData fileData)
        {
            OpenData od = new OpenData();
            od.Datei = fileData.Path;
            od.LetzteÄnderung = fileData.LastWriteTime;
            try
            {
                using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
                {
                    od.HashWert = System.BitConverter.ToString(sha.ComputeHash(System.IO.File.ReadAllBytes(fileData.Path))).Replace("-", "");
                }
                MyXmlReader reader = new MyXmlReader(MyXmlReader.file_to_string(fileData.Path).TrimStart('\uFEFF'));
                od.Name = reader.get_value("/Finanzplaner/Fall/Kunde/Nachname");
                od.Vorname = reader.get_value("/Finanzplaner/Fall/Kunde/Vorname");
                od.PLZ = reader.get_value("/Finanzplaner/Fall/Kunde/Kontaktdaten/Anschrift/PLZ");
                od.Ort = reader.get_value("/Finanzplaner/Fall/Kunde/Kontaktdaten/Anschrift/Ort");
                od.Firma = reader.get_value("/Finanzplaner/Fall/Kunde/Zusatzangaben/Arbeitgeberangaben/Firmenname");
                od.Beschreibung = reader.get_value("/Finanzplaner/Fall/Beschreibung");
            }
            catch (System.Exception)
            {
            }
            return od;
        }

        /// <summary>
        /// After the adviser profile is read: its derived values follow the read inputs.
        /// </summary>
        private void AktualisiereVermittler(Vermittler vermittler, MyXmlReader reader)
        {
            vermittler.Update();
        }
    }
}

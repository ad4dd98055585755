/*
 * Produces an email draft carrying a PDF of the current plan. Mail picks a free file name in the
 * temp folder and renders the PDF on a background thread. Once rendering finishes,
 * EntwurfSchreiben builds a MailMessage and lets SmtpClient write it as an .eml file, and that
 * path is handed to ProcessHelper.OpenFile. Case and settings are taken from the XmlDataWPF
 * singleton before the worker starts. Because delivery goes to a pickup directory, no server is
 * contacted.
 */
using Finanzplaner;
using System;
using System.Diagnostics.Contracts;
using System.Windows;
using Finanzplaner.WPF;
using Finanzplaner.PDFGenerator;
using Microsoft.Win32;
using System.ComponentModel;
using System.IO;
using System.Net.Mail;


using Finanzplaner.Allgemein.Update;
using DocumentFormat.OpenXml.Presentation;
using System.Xml.Serialization;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Allgemein;

internal sealed class mailPDF
{
    public mailPDF()
    {

    }
    public static void Mail(DrawingWrapper.DWrapper dw, print_object printOptions)
    {
        var _fall = XmlDataWPF.Instance.Eingaben.Fall;
        var _einstellungen = XmlDataWPF.Instance.Einstellungen;

        // The base name is built from the current case and the print options' default name; .pdf
        // is added here.
        string filename = PDFGenerator.print_object.StaticCreateDefaultFilename(
                XmlDataWPF.Instance.Eingaben.Fall, 
                printOptions.DefaultFilename);
        string path = Path.Combine(Path.GetTempPath(), filename + ".pdf");

        // If the name is taken, the first free numbered variant is used: with Plan.pdf and
        // Plan_0.pdf present, the PDF goes to Plan_1.pdf. Nothing reserves that name until the
        // worker writes the file.
        if (File.Exists(path))
        {
            int i = 0;
            while(File.Exists(Path.Combine(Path.GetTempPath(), filename + "_" + i.ToString() + ".pdf")))
            {
                i++;
            }
            path = Path.Combine(Path.GetTempPath(), filename + "_" + i.ToString() + ".pdf");
        }

        var mailWorker = new BackgroundWorker();
        // Renders the PDF to path on a worker thread, protected with the password from the
        // settings options.
        mailWorker.DoWork += (s, ee) =>
        {
            byte[] pdf = dw.generate_pdf(path, XmlDataWPF.Instance.Einstellungen.Optionen.PDFPasswort);
        };
        // Runs after the worker, on the calling thread when that is the WPF UI thread, so message
        // boxes and opening the draft happen there. It also runs when rendering threw; in that
        // case EntwurfSchreiben finds no file at path and writes the draft without an attachment.
        mailWorker.RunWorkerCompleted += (s, ee) =>
        {
            string eml = EntwurfSchreiben(_fall, _einstellungen, path);
            if (eml != null)
            {
                MiddlewareModel.Allgemein.ProcessHelper.OpenFile(eml);
            }
        };
        mailWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Writes the unsent .eml draft for the case into a new folder of its own under the temp
    /// folder, with the PDF at path attached when it exists, and returns the draft's path; null
    /// when an address is invalid (after telling the user) or no draft was written.
    /// </summary>
    internal static string EntwurfSchreiben(Finanzplaner.Kundenverwaltung.Fall _fall, Data.Einstellungen _einstellungen, string path)
    {
        SmtpClient client = new SmtpClient();
        Guid guid = Guid.NewGuid();
        // Each call gets its own folder, temp/<assembly name>/MailMessageToEMLTemp/<new GUID>, so
        // the one .eml found at the end is the one this call wrote.
        string tempDir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Name);
        tempDir = System.IO.Path.Combine(tempDir, "MailMessageToEMLTemp");
        tempDir = System.IO.Path.Combine(tempDir, guid.ToString());
        if (!Directory.Exists(tempDir))
        {
            Directory.CreateDirectory(tempDir);
        }

        // The sender falls back from the options' sender address to the registration address and
        // finally to a fixed address, so From is never left empty.
        string absender = _einstellungen.Optionen.EMailAbsender;
        if (string.IsNullOrEmpty(absender))
        {
            absender = _einstellungen.Registrierung.EMail;
        }
        if (string.IsNullOrEmpty(absender))
        {
            absender = "Absender@web.de";
        }

        MailMessage mail = new MailMessage();
        try
        {
            mail.From = new MailAddress(absender);
        }
        catch (Exception ex)
        {
            MessageBoxHelper.Error("Die Mailadresse (" + absender + ") hat ein ungültiges Format. Details: " + ex.Message);
            return null;
        }

        // Recipients are the client's private and business addresses. Only when neither is set is
        // the advisor's address used, and only when that is also unset the registration address.
        // Any address that MailAddress rejects aborts with an error box and null.
        if (!string.IsNullOrEmpty(_fall.Kunde.Kontaktdaten.EMail))
        {
            try
            {
                mail.To.Add(new MailAddress(_fall.Kunde.Kontaktdaten.EMail, _fall.Kunde.Ergebnisse.VollerName + " (privat)"));
            }
            catch (Exception ex)
            {
                MessageBoxHelper.Error("Die Mailadresse (" + _fall.Kunde.Kontaktdaten.EMail + ") hat ein ungültiges Format. Details: " + ex.Message);
                return null;
            }
        }
        if (!string.IsNullOrEmpty(_fall.Kunde.Kontaktdaten.EMailGeschaeftlich))
        {
            try
            {
                mail.To.Add(new MailAddress(_fall.Kunde.Kontaktdaten.EMailGeschaeftlich, _fall.Kunde.Ergebnisse.VollerName + " (geschäftlich)"));
            }
            catch (Exception ex)
            {
                MessageBoxHelper.Error("Die Mailadresse (" + _fall.Kunde.Kontaktdaten.EMailGeschaeftlich + ") hat ein ungültiges Format. Details: " + ex.Message);
                return null;
            }
        }
        if (mail.To.Count == 0)
        {
            if (!string.IsNullOrEmpty(_einstellungen.Vermittler.EMail))
            {
                try
                {
                    mail.To.Add(new MailAddress(_einstellungen.Vermittler.EMail, _einstellungen.Vermittler.Vorname + " " + _einstellungen.Vermittler.Nachname + " (geschäftlich)"));
                }
                catch (Exception ex)
                {
                    MessageBoxHelper.Error("Die Mailadresse (" + _einstellungen.Vermittler.EMail + ") hat ein ungültiges Format. Details: " + ex.Message);
                    return null;
                }
            }
            if (mail.To.Count == 0)
            {
                if (!string.IsNullOrEmpty(_einstellungen.Registrierung.EMail))
                {
                    try
                    {
                        mail.To.Add(new MailAddress(_einstellungen.Registrierung.EMail, _einstellungen.Registrierung.Vorname + " " + _einstellungen.Registrierung.Nachname + " (geschäftlich)"));
                    }
                    catch (Exception ex)
                    {
                        MessageBoxHelper.Error("Die Mailadresse (" + _einstellungen.Registrierung.EMail + ") hat ein ungültiges Format. Details: " + ex.Message);
                        return null;
                    }
                }
            }
        }

        // The placeholder %Anrede_Mit_VorNachname% in the configured text is replaced by the
        // client's salutation with full name.
        string body = _einstellungen.Optionen.EmailText;
        body = body.Replace("%Anrede_Mit_VorNachname%", _fall.Kunde.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
        mail.Body = body;

        if (File.Exists(path))
        {
            mail.Attachments.Add(new Attachment(path));
        }

        // The pickup directory makes Send write an .eml file instead of contacting a server;
        // that file becomes the draft opened afterwards. It uses no credentials, so none are set
        // (Mono's SmtpClient throws on UseDefaultCredentials).
        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
        client.PickupDirectoryLocation = tempDir;
        // A failed Send, including the case where no recipient is set at all, leaves the folder
        // without an .eml, so null is returned below.
        try
        {
            client.Send(mail);
        }
        catch
        {
            foreach (Attachment attachment in mail.Attachments)
            {
                attachment.Dispose();
            }
        }
        // Disposing the attachments releases their open handles on the PDF once the .eml has been
        // written.
        foreach (Attachment attachment in mail.Attachments)
        {
            attachment.Dispose();
        }

        string[] files = Directory.GetFiles(tempDir, "*.eml");
        return files.Length != 0 ? files[0] : null;
    }
}

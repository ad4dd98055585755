/*
 * Collects a body text and a list of attachment paths and submits them as a support ticket through
 * the EvtatorService client. Callers build the message with the constructor, AddText and
 * AddAttachment, then call TrySendToZendesk. That method reads every attachment into memory, maps
 * the support type to a subject and a service use case, and sends the body with its line breaks
 * turned into <br>. Failures, whether in reading a file or from the server, reach the caller as
 * exceptions.
 */
using Finanzplaner;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows;
using Finanzplaner.WPF;
using Finanzplaner.PDFGenerator;
using Microsoft.Win32;
using System.Windows.Documents;
using System.IO;
using System.Net.Mail;


using Finanzplaner.Allgemein.Update;
using DocumentFormat.OpenXml.Presentation;
using System.Xml.Serialization;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Common.Mailer;

namespace Finanzplaner.Allgemein;

public sealed class mailer
{
    private List<string> _attachments;
    private string _Body;



    /// <summary>
    /// A list passed in is kept as the same instance, so later AddAttachment calls also add to the
    /// caller's list. Without one, a new empty list is used.
    /// </summary>
    public mailer(string betreff = "Mail von Finanzplaner Pro", string Body = "Kein Body angegeben", List<string> attachments = null)
    {
        _Body = Body;
        _attachments = new List<string>();
        if(attachments != null)
        {
            _attachments = attachments;
        }
    }

    public string getBody()
    {
        return _Body;
    }

    /// <summary>
    /// Appends s exactly as given; callers supply their own line breaks.
    /// </summary>
    public void AddText(string s)
    {
        _Body = _Body + s;
    }

    /// <summary>
    /// A missing file is noted in the body and not attached.
    /// </summary>
    public void AddAttachment(string filename)
    {
        if(!File.Exists(filename))
        {
            _Body = _Body + "Folgende Datei konnte nicht angehangen werden, da sie nicht existiert:\r\n\\t" + filename + Environment.NewLine;
        }
        else
        {
            _attachments.Add(filename);
        }
    }

    public void TrySendToZendesk(eSupportMailType supportMailType, string eMail, string vorname, string nachname, HubSpotDto hubSpotDto)
    {

        List<Tuple<string, byte[]>> ali = new List<Tuple<string, byte[]>>();
        foreach (string s in _attachments)
        {
            string filename = s.Substring(s.LastIndexOf("\\") + 1);
            // All files are read before the request is built, so one unreadable file throws and
            // nothing is sent.
            byte[] b = FileToByte(s);
            ali.Add(Tuple.Create<string, byte[]>(filename, b));
        }
        // Empty first or last names are replaced with fixed default names before sending.
        if (string.IsNullOrEmpty(vorname))
        {
            vorname = "Buffy";
        }
        if (string.IsNullOrEmpty(nachname))
        {
            nachname = "Summers";
        }

        string subject = null;
        bool alwaysSpamMe = false;
        EvtatorService.eSupportMailTypeEvtatorService eUseCase = EvtatorService.eSupportMailTypeEvtatorService.AbsturzProgramm;

        // Sets subject, service use case and alwaysSpamMe for each support type. The two crash
        // types keep alwaysSpamMe false, and every other type, including unmatched values, sets it
        // true. An unmatched type also leaves the subject null and the use case AbsturzProgramm.
        switch (supportMailType)
        {
            case eSupportMailType.AbsturzProgramm:
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.AbsturzProgramm;
                subject = "Absturz Finanzplaner Software";
                break;
            case eSupportMailType.AbsturzDruck:
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.AbsturzDruck;
                subject = "Absturz Druck Finanzplaner Software";
                break;
            case eSupportMailType.FrageDruck:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.FrageDruck;
                subject = "Frage Druck Finanzplane Softwarer";
                break;
            case eSupportMailType.FrageBerechnung:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.FrageBerechnung;
                subject = "Frage Berechnung Finanzplaner Software";
                break;
            case eSupportMailType.FrageProdukt:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.FrageProdukt;
                subject = "Produktfrage Finanzplaner Software";
                break;
            case eSupportMailType.FrageSonstiges:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.FrageSonstiges;
                subject = "Frage Berechnungsergebnisse Finanzplaner Software";
                break;
            case eSupportMailType.TechnischesProblem:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.AndereVersicherungFehlt;
                subject = "Technisches Problem Finanzplaner Software";
                break;
            case eSupportMailType.VerbesserungsVorschlag:
                alwaysSpamMe = true;
                eUseCase = EvtatorService.eSupportMailTypeEvtatorService.VerbesserungsvorschlagBei;
                subject = "Verbesserungsvorschlag Finanzplaner Software";
                break;
            default:
                alwaysSpamMe = true;
                break;
        }

        try
        {
            // CR characters are removed and each LF becomes <br>, so "a\r\nb" arrives as "a<br>b".
            // The system details are copied field by field from hubSpotDto.
            var result = EvtatorConnector.GetDefaultClient(null).CreateZendeskTicket(new EvtatorService.CreateZendeskTicketRequest()
            {
                Token = new System.Guid("00000000-0000-0000-0000-000000000000")
                ,Files = ali
                ,
                Subject = subject,
                Content = _Body.Replace("\r","").Replace("\n","<br>"),
                EMail = eMail,
                Vorname = vorname,
                Nachname = nachname
                ,
                SupportType = eUseCase
                ,
                AlwaysSpamMe = alwaysSpamMe
                ,
                Produktnummer = hubSpotDto.Produktnummer,
                Finanzplaner_version = hubSpotDto.Finanzplaner_version,
                Net_versionen = hubSpotDto.Net_versionen,
                Betriebssystem = hubSpotDto.Betriebssystem,
                Geoeffnete_fenster = hubSpotDto.Geoeffnete_fenster,
                Windows_login_user = hubSpotDto.Windows_login_user,
                Registrierung_name = hubSpotDto.Registrierung_name,
                Registrierung_fon = hubSpotDto.Registrierung_fon,
                Registrierung_mail = hubSpotDto.Registrierung_mail,
                Vermittler_name = hubSpotDto.Vermittler_name,
                Vermittler_mail = hubSpotDto.Vermittler_mail,
                Vermittler_fon = hubSpotDto.Vermittler_fon,
                Freischaltstatus = hubSpotDto.Freischaltstatus
            });
            // Any error code other than KeinFehler is turned into an exception carrying the
            // server's error text, and the catch below rethrows it unchanged.
            if (result.Error != EvtatorService.eCreateZendeskTicketError.KeinFehler)
            {
                throw new Exception("Server Error / ErrorText: " + result.ErrorText);
            }

        }
        catch (Exception)
        {
            throw;
        }
    }

    /// <summary>
    /// Reads the whole file into one array sized from FileInfo.Length. Any failure is rethrown as a
    /// new Exception whose message contains the original exception's text.
    /// </summary>
    internal byte[] FileToByte(string FileName)
    {
        byte[] fileData = null;
        try
        {
            FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            long byteLength = new System.IO.FileInfo(FileName).Length;
            fileData = br.ReadBytes((Int32)byteLength);
            fs.Close();
            fs.Dispose();
            br.Close();
        }
        catch (Exception ex)
        {
            throw new Exception("Konnte Datei nicht in in Bytearray wandeln - " + ex.ToString());
        }
        return fileData;
    }
}
